// Stand-in for NodeCanvas's behaviour trees (NodeCanvas.BehaviourTrees): BehaviourTree ticks its
// root node once per update; when the root ends the tree starts over next update if it repeats,
// else it stops. Nodes: Sequencer, Selector, Inverter, and the condition and action nodes that run
// a ConditionTask or an ActionTask. BehaviourTreeOwner is the component that runs one.
using System.Collections.Generic;
using NodeCanvas.Framework;
using UnityEngine;

namespace NodeCanvas.BehaviourTrees
{
    public class BehaviourTree : Graph
    {
        public BTNode primeNode;
        public bool repeat = true;

        protected override void OnGraphUpdate()
        {
            if (primeNode == null)
            {
                Stop(false);
                return;
            }
            Status result = primeNode.Execute(agent, blackboard);
            if (result == Status.Running)
            {
                return;
            }
            primeNode.Reset();
            if (!repeat)
            {
                Stop(result == Status.Success);
            }
        }

        protected override void OnGraphStopped()
        {
            if (primeNode != null)
            {
                primeNode.Reset();
            }
        }

        protected override UnityEngine.Object CloneObject()
        {
            UnityEngine.Object copy = base.CloneObject();
            BehaviourTree tree = copy as BehaviourTree;
            if (tree != null)
            {
                tree.repeat = repeat;
            }
            return copy;
        }
    }

    public class BehaviourTreeOwner : GraphOwner<BehaviourTree>
    {
        private bool _repeat = true;

        // Whether the tree starts over each time its root ends; applies to the tree it runs.
        public bool repeat
        {
            get { return _repeat; }
            set
            {
                _repeat = value;
                if (behaviour != null)
                {
                    behaviour.repeat = value;
                }
            }
        }

        protected override void OnBeforeStart(Graph graphInstance)
        {
            ((BehaviourTree)graphInstance).repeat = _repeat;
        }
    }

    public abstract class BTNode : Node
    {
        public Status Execute(Component agent, IBlackboard blackboard)
        {
            status = OnExecute(agent, blackboard);
            return status;
        }

        protected abstract Status OnExecute(Component agent, IBlackboard blackboard);

        // Readies the node for a fresh run, interrupting what still runs under it.
        public virtual void Reset()
        {
            status = Status.Resting;
        }
    }

    public abstract class BTComposite : BTNode
    {
        public readonly List<BTNode> children = new List<BTNode>();

        // The child that was running at the last tick; the next tick resumes there.
        protected int current;

        public override void Reset()
        {
            base.Reset();
            current = 0;
            foreach (BTNode child in children)
            {
                child.Reset();
            }
        }
    }

    // Runs its children in order; fails at the first that fails, succeeds when all succeed.
    public class Sequencer : BTComposite
    {
        protected override Status OnExecute(Component agent, IBlackboard blackboard)
        {
            for (; current < children.Count; current++)
            {
                Status result = children[current].Execute(agent, blackboard);
                if (result == Status.Running)
                {
                    return Status.Running;
                }
                if (result == Status.Failure)
                {
                    current = 0;
                    return Status.Failure;
                }
            }
            current = 0;
            return Status.Success;
        }
    }

    // Runs its children in order; succeeds at the first that succeeds, fails when all fail.
    public class Selector : BTComposite
    {
        protected override Status OnExecute(Component agent, IBlackboard blackboard)
        {
            for (; current < children.Count; current++)
            {
                Status result = children[current].Execute(agent, blackboard);
                if (result == Status.Running)
                {
                    return Status.Running;
                }
                if (result == Status.Success)
                {
                    current = 0;
                    return Status.Success;
                }
            }
            current = 0;
            return Status.Failure;
        }
    }

    // Swaps its child's success and failure.
    public class Inverter : BTNode
    {
        public BTNode child;

        protected override Status OnExecute(Component agent, IBlackboard blackboard)
        {
            if (child == null)
            {
                return Status.Failure;
            }
            Status result = child.Execute(agent, blackboard);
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
            base.Reset();
            if (child != null)
            {
                child.Reset();
            }
        }
    }

    // Succeeds when its condition holds.
    public class ConditionNode : BTNode
    {
        public ConditionTask condition;

        protected override Status OnExecute(Component agent, IBlackboard blackboard)
        {
            if (condition == null)
            {
                return Status.Failure;
            }
            return condition.CheckCondition(agent, blackboard) ? Status.Success : Status.Failure;
        }
    }

    // Runs its action: Running until the action calls EndAction, then its result.
    public class ActionNode : BTNode
    {
        public ActionTask action;

        protected override Status OnExecute(Component agent, IBlackboard blackboard)
        {
            if (action == null)
            {
                return Status.Failure;
            }
            return action.ExecuteAction(agent, blackboard);
        }

        public override void Reset()
        {
            base.Reset();
            if (action != null)
            {
                action.Interrupt();
            }
        }
    }
}
