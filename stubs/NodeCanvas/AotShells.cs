// Stand-in for the generic NodeCanvas / FlowCanvas node and task types that only the game's AOT
// files (src/ParadoxNotion/Internal) name: one-line shells with no ports and no work, so that the
// AOT classes that derive from them compile. CustomEvent<T> is the working CustomEvent node. The
// namespaces these files import and nothing else declares are declared here, empty.
using NodeCanvas.Framework;

namespace FlowCanvas.Nodes
{
    public class AddListItem<T> : FlowControlNode { }
    public class Cache<T> : FlowControlNode { }
    public class CastTo<T> : FlowControlNode { }
    public class CodeEvent<T> : EventNode { }
    public class CreateCollection<T> : FlowControlNode { }
    public class ForEach<T> : FlowControlNode { }
    public class GetVariable<T> : FlowControlNode { }
    public class Identity<T> : FlowControlNode { }
    public class PickValue<T> : FlowControlNode { }
    public class ReadFlowParameter<T> : FlowControlNode { }
    public class RelayValueInput<T> : FlowControlNode { }
    public class RelayValueOutput<T> : FlowControlNode { }
    public class RemoveListItem<T> : FlowControlNode { }
    public class RemoveListItemAt<T> : FlowControlNode { }
    public class SetVariable<T> : FlowControlNode { }
    public class StaticCodeEvent<T> : EventNode { }
    public class SwitchValue<T> : FlowControlNode { }
    public class ToArray<T> : FlowControlNode { }
    public class ToList<T> : FlowControlNode { }
    public class WriteFlowParameter<T> : FlowControlNode { }
    public class CustomEvent<T> : CustomEvent { }
}

namespace NodeCanvas.Framework.Internal
{
    public class ReflectedAction<T> { }
    public class ReflectedAction1<T> { }
    public class ReflectedFunction<T> { }
}

namespace NodeCanvas.Tasks.Actions
{
    public class AddElementToList<T> : ActionTask { }
    public class GetIndexOfElement<T> : ActionTask { }
    public class InsertElementToList<T> : ActionTask { }
    public class PickListElement<T> : ActionTask { }
    public class PickRandomListElement<T> : ActionTask { }
    public class RemoveElementFromList<T> : ActionTask { }
    public class SendEvent<T> : ActionTask { }
    public class SendEventToObjects<T> : ActionTask { }
    public class SendMessage<T> : ActionTask { }
    public class SetListElement<T> : ActionTask { }
    public class SetVariable<T> : ActionTask { }
}

namespace NodeCanvas.Tasks.Conditions
{
    public class CheckCSharpEvent<T> : ConditionTask { }
    public class CheckEvent<T> : ConditionTask { }
    public class CheckEventValue<T> : ConditionTask { }
    public class CheckStaticCSharpEvent<T> : ConditionTask { }
    public class CheckVariable<T> : ConditionTask { }
    public class ListContainsElement<T> : ConditionTask { }
}

namespace NodeCanvas.DialogueTrees
{
}

namespace ParadoxNotion.Serialization.FullSerializer
{
}
