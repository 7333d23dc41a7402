// Stand-in for NodeCanvas's behaviour trees (NodeCanvas.BehaviourTrees): BehaviourTree ticks its
// root node once per update; when the root ends the tree starts over next update if its owner
// repeats it, else it stops. Nodes: Sequencer, Selector, Inverter, and the condition and action
// nodes that run a ConditionTask or an ActionTask. BehaviourTreeOwner is the component that runs
// one.
using System.Collections.Generic;
using NodeCanvas.Framework;

namespace NodeCanvas.BehaviourTrees
{
    public class BehaviourTree : Graph
    {
        public BTNode primeNode;

        protected override void OnGraphUpdate()
        {
            Status result = primeNode.Execute(blackboard);
            if (result == Status.Running)
            {
                return;
            }
            primeNode.Reset();
            BehaviourTreeOwner owner = agent as BehaviourTreeOwner;
            if (owner != null && !owner.repeat)
            {
                Stop(result == Status.Success);
            }
        }

        protected override void OnGraphStopped()
        {
            primeNode.Reset();
        }
    }

    public class BehaviourTreeOwner : GraphOwner<BehaviourTree>
    {
        // Whether the tree starts over each time its root ends.
        public bool repeat = true;
    }

    public abstract class BTNode : Node
    {
        public abstract Status Execute(IBlackboard blackboard);

        // Readies the node for a fresh run, interrupting what still runs under it.
        public virtual void Reset()
        {
        }
    }

    // Runs its children in order until one gives the status that ends the run (resuming a running child at the next
    // tick); gives that status, or the other one when every child has run.
    public abstract class BTComposite : BTNode
    {
        public readonly List<BTNode> children = new List<BTNode>();

        // The child that was running at the last tick; the next tick resumes there.
        protected int current;

        public override void Reset()
        {
            current = 0;
            foreach (BTNode child in children)
            {
                child.Reset();
            }
        }

        protected abstract Status EndsOn { get; }

        public override Status Execute(IBlackboard blackboard)
        {
            for (; current < children.Count; current++)
            {
                Status result = children[current].Execute(blackboard);
                if (result == Status.Running)
                {
                    return Status.Running;
                }
                if (result == EndsOn)
                {
                    current = 0;
                    return EndsOn;
                }
            }
            current = 0;
            return EndsOn == Status.Failure ? Status.Success : Status.Failure;
        }
    }

    // Fails at the first child that fails, succeeds when all succeed.
    public class Sequencer : BTComposite
    {
        protected override Status EndsOn
        {
            get { return Status.Failure; }
        }
    }

    // Succeeds at the first child that succeeds, fails when all fail.
    public class Selector : BTComposite
    {
        protected override Status EndsOn
        {
            get { return Status.Success; }
        }
    }

    // Swaps its child's success and failure.
    public class Inverter : BTNode
    {
        public BTNode child;

        public override Status Execute(IBlackboard blackboard)
        {
            Status result = child.Execute(blackboard);
            if (result == Status.Success)
            {
                return Status.Failure;
            }
            if (result == Status.Failure)
            {
                return Status.Success;
            }
            return result;
        }

        public override void Reset()
        {
            child.Reset();
        }
    }

    // Succeeds when its condition holds.
    public class ConditionNode : BTNode
    {
        public ConditionTask condition;

        public override Status Execute(IBlackboard blackboard)
        {
            return condition.CheckCondition(blackboard) ? Status.Success : Status.Failure;
        }
    }

    // Runs its action: Running until the action calls EndAction, then its result.
    public class ActionNode : BTNode
    {
        public ActionTask action;

        public override Status Execute(IBlackboard blackboard)
        {
            return action.ExecuteAction(blackboard);
        }

        public override void Reset()
        {
            action.Interrupt();
        }
    }
}
