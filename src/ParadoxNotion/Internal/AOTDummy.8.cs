/*
 * Declares one empty private nested subclass for each pairing of a generic task type with a
 * concrete type argument, so that each closed generic exists as a real type in the compiled
 * assembly. Nothing creates, calls or refers to these classes; their declarations alone have the
 * effect, and the order in which they appear does not matter. The lines fall into blocks, one per
 * task family. Each block walks the same list of type arguments, so supporting a new argument type
 * means adding one line to every block.
 */
using System;

namespace ParadoxNotion.Internal
{
	partial class AOTDummy
	{
		/// <summary>
		/// Each class name is the full closed type name with dots and angle brackets turned into
		/// underscores. For example, NodeCanvas.Tasks.Actions.SendMessage&lt;UnityEngine.Bounds&gt;
		/// becomes NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Bounds. The scheme keeps names
		/// unique. Two nested classes with the same name inside AOTDummy are a compile error, so a
		/// copied line needs its suffix changed along with its type argument.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Bounds >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.ContactPoint2D >{ }
		/// <summary>
		/// UnityEngine.Collision and, two lines below, UnityEngine.Collision2D are classes, while
		/// the other arguments in this block are structs or an enum; they are still listed like the
		/// rest.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.RaycastHit2D >{ }
		/// <summary>
		/// UnityEngine.Space is an enum. SendMessage&lt;Space&gt; is a different closed type from
		/// SendMessage&lt;int&gt;, so an Int32 entry does not cover it and it needs its own line.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Space >{ }
		/// <summary>
		/// LayerMask is a struct that converts to and from int. As a type argument it is still
		/// distinct from Int32, which is why it has its own entry in every block.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.LayerMask >{ }
		/// <summary>
		/// System.Boolean, System.Single and System.Int32 are the runtime names of bool, float and
		/// int. These three lines therefore close SetListElement over those C# types, and the same
		/// three open every block from here on.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_System_Boolean : NodeCanvas.Tasks.Actions.SetListElement< System.Boolean >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_System_Single : NodeCanvas.Tasks.Actions.SetListElement< System.Single >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_System_Int32 : NodeCanvas.Tasks.Actions.SetListElement< System.Int32 >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Vector2 >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Vector3 >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Vector4 >{ }
		/// <summary>
		/// Quaternion is listed apart from Vector4 even though both hold four floats. They are
		/// unrelated types, and closing a generic over one never yields its closed form over the
		/// other.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Quaternion >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Keyframe >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Bounds >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.ContactPoint2D >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.RaycastHit2D >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Space >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.LayerMask >{ }
		/// <summary>
		/// Every empty class here compiles only if its base is a non-sealed class that is reachable
		/// from this namespace. The base also needs a constructor that the implicit parameterless
		/// constructor can call. It must leave no abstract member to implement, since the bodies
		/// supply none. A change to SetVariable or the other generic bases that breaks any of these
		/// shows up here as a build error.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetVariable_System_Boolean : NodeCanvas.Tasks.Actions.SetVariable< System.Boolean >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_System_Single : NodeCanvas.Tasks.Actions.SetVariable< System.Single >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_System_Int32 : NodeCanvas.Tasks.Actions.SetVariable< System.Int32 >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Vector2 >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Vector3 >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Vector4 >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Quaternion >{ }
		/// <summary>
		/// UnityEngine.Keyframe is the struct for a single key of an animation curve. It sits in
		/// the same position here as in the other blocks, between Quaternion and Bounds.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Keyframe >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Bounds >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Color : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.ContactPoint2D >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.RaycastHit2D >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Space : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Space >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.LayerMask >{ }
		/// <summary>
		/// Condition tasks live in NodeCanvas.Tasks.Conditions, so this block and the two after it
		/// use that namespace prefix in both the base type and the class name. Like the action
		/// blocks above, each holds nineteen lines in the same argument order. A line's position
		/// within its block therefore tells its argument, and blocks can be checked against one
		/// another line by line.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Boolean : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< System.Boolean >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Single : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< System.Single >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Int32 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< System.Int32 >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Vector2 >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Vector3 >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Vector4 >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Quaternion >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Keyframe >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Bounds >{ }
		/// <summary>
		/// Color, Rect and Bounds repeat here in the same positions they hold in the action blocks.
		/// Keeping that order makes a skipped or duplicated argument easy to spot when blocks are
		/// compared.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.ContactPoint2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.RaycastHit2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Space >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.LayerMask >{ }
		/// <summary>
		/// CheckEvent&lt;T&gt; and CheckEventValue&lt;T&gt; below are separate generic types.
		/// Closing one over an argument produces nothing for the other, so each needs its own full
		/// set of lines.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEvent_System_Boolean : NodeCanvas.Tasks.Conditions.CheckEvent< System.Boolean >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_System_Single : NodeCanvas.Tasks.Conditions.CheckEvent< System.Single >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_System_Int32 : NodeCanvas.Tasks.Conditions.CheckEvent< System.Int32 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Vector2 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Vector3 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Vector4 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Quaternion >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Keyframe >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Bounds >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.ContactPoint2D >{ }
		/// <summary>
		/// UnityEngine.Collision appears here as a type argument of CheckEvent, separate from its
		/// entries in the SendMessage, SetListElement, SetVariable and CheckCSharpEvent blocks.
		/// Each closed form counts on its own.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.RaycastHit2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Space >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.LayerMask >{ }
		/// <summary>
		/// This is the last family block. Its base type takes the same single type parameter as the
		/// others, so every argument listed for CheckEvent is repeated here unchanged.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Boolean : NodeCanvas.Tasks.Conditions.CheckEventValue< System.Boolean >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Single : NodeCanvas.Tasks.Conditions.CheckEventValue< System.Single >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Int32 : NodeCanvas.Tasks.Conditions.CheckEventValue< System.Int32 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Vector2 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Vector3 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Vector4 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Quaternion >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Keyframe >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Bounds >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.ContactPoint2D >{ }
		/// <summary>
		/// This line and the Collision2D line after it close CheckEventValue over the two
		/// reference-type arguments in the list. Every other argument in this block is a struct or,
		/// for Space, an enum.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.RaycastHit2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Space >{ }
		/// <summary>
		/// Nested classes declared without an access modifier are private to AOTDummy. No code
		/// outside it can name these types, so renaming or reordering them affects nothing else. A
		/// new task family would be added as a further block after this line, following the same
		/// naming scheme.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.LayerMask >{ }
	}
}
