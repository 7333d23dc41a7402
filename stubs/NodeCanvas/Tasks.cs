// Stand-in for NodeCanvas's tasks (NodeCanvas.Framework): Task reads the blackboard of the graph
// that runs it, ActionTask runs OnExecute, then OnUpdate each tick until EndAction, and
// ConditionTask answers OnCheck. The behaviour tree's action and condition nodes run them.
namespace NodeCanvas.Framework
{
    public enum Status
    {
        Failure = 0,
        Success = 1,
        Running = 2,
        Resting = 3
    }

    public abstract class Task
    {
        public IBlackboard blackboard { get; internal set; }
    }

    public abstract class ActionTask : Task
    {
        private Status status = Status.Resting;

        protected virtual void OnExecute()
        {
        }

        protected virtual void OnUpdate()
        {
        }

        // The first call runs OnExecute; while the action has not ended, later calls run OnUpdate.
        internal Status ExecuteAction(IBlackboard blackboard)
        {
            if (status == Status.Running)
            {
                OnUpdate();
                return status;
            }
            this.blackboard = blackboard;
            status = Status.Running;
            OnExecute();
            return status;
        }

        public void EndAction(bool success)
        {
            if (status == Status.Running)
            {
                status = success ? Status.Success : Status.Failure;
            }
        }

        // Stops a running action without a result, and readies any action for its next run.
        internal void Interrupt()
        {
            status = Status.Resting;
        }
    }

    public abstract class ConditionTask : Task
    {
        protected virtual bool OnCheck()
        {
            return true;
        }

        internal bool CheckCondition(IBlackboard blackboard)
        {
            this.blackboard = blackboard;
            return OnCheck();
        }
    }
}
