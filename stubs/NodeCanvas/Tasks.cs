// Stand-in for NodeCanvas's tasks (NodeCanvas.Framework): Task binds to an agent and a blackboard,
// ActionTask runs OnExecute, then OnUpdate each tick until EndAction, and ConditionTask answers
// OnCheck. The behaviour tree's action and condition nodes run them.
using System;
using UnityEngine;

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
        private bool initialized;
        private string initError;

        public Component agent { get; private set; }
        public IBlackboard blackboard { get; private set; }

        public virtual string name
        {
            get { return GetType().Name; }
        }

        // Called once, the first time the task is bound; a returned text is an error that makes
        // the task fail from then on.
        protected virtual string OnInit()
        {
            return null;
        }

        // Binds the task to the agent and blackboard of the graph that runs it; false if OnInit
        // reported an error.
        internal bool Set(Component agent, IBlackboard blackboard)
        {
            if (!initialized || !ReferenceEquals(agent, this.agent) || blackboard != this.blackboard)
            {
                this.agent = agent;
                this.blackboard = blackboard;
                BBParameter.SetBBFields(this, blackboard);
            }
            if (!initialized)
            {
                initialized = true;
                initError = OnInit();
                if (initError != null)
                {
                    Debug.LogError("Task " + name + ": " + initError);
                }
            }
            return initError == null;
        }
    }

    public abstract class ActionTask : Task
    {
        private Status status = Status.Resting;

        public bool isRunning
        {
            get { return status == Status.Running; }
        }

        protected virtual void OnExecute()
        {
        }

        protected virtual void OnUpdate()
        {
        }

        // Called when the action ends, by EndAction or by being interrupted.
        protected virtual void OnStop()
        {
        }

        // The first call runs OnExecute; while the action has not ended, later calls run OnUpdate.
        public Status ExecuteAction(Component agent, IBlackboard blackboard)
        {
            if (status == Status.Running)
            {
                OnUpdate();
                return status;
            }
            if (!Set(agent, blackboard))
            {
                return Status.Failure;
            }
            status = Status.Running;
            OnExecute();
            return status;
        }

        public void EndAction(bool success)
        {
            if (status != Status.Running)
            {
                return;
            }
            status = success ? Status.Success : Status.Failure;
            OnStop();
        }

        // Stops a running action without a result, and readies any action for its next run.
        internal void Interrupt()
        {
            if (status == Status.Running)
            {
                status = Status.Resting;
                OnStop();
            }
            status = Status.Resting;
        }
    }

    public abstract class ConditionTask : Task
    {
        protected virtual bool OnCheck()
        {
            return true;
        }

        public bool CheckCondition(Component agent, IBlackboard blackboard)
        {
            if (!Set(agent, blackboard))
            {
                return false;
            }
            return OnCheck();
        }
    }
}
