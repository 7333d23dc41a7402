/*
 * Makes ahead-of-time builds contain compiled code for a set of closed generic NodeCanvas actions.
 * It does this by declaring one empty private subclass for each pairing of base action and type
 * argument, inside the partial AOTDummy class. Without a just-in-time compiler, a generic type
 * closed over a value type has no code at run time unless the build sees that exact instantiation
 * somewhere. A class deriving from the closed type is enough to make the compiler emit it. This
 * code never constructs the subclasses, and they add no members, so all behaviour still comes from
 * the NodeCanvas base types.
 */
using System;
using UnityEngine;
using ParadoxNotion.Design;
using NodeCanvas.Tasks.Actions;
using NodeCanvas.DialogueTrees;

namespace ParadoxNotion.Internal{
	partial class AOTDummy {

		/// <summary>
		/// Each name joins the base type's full name and the type argument's full name, with dots
		/// turned into underscores. For example,
		/// NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_RaycastHit stands for
		/// InsertElementToList&lt;RaycastHit&gt;. Because AOTDummy is partial, every declaration of
		/// it shares one set of nested names. A second line with the same name anywhere in the
		/// class is therefore a compile error, not a harmless duplicate.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.RaycastHit> { }
		/// <summary>
		/// RaycastHit2D is a separate struct from RaycastHit, so 2D and 3D raycast results each
		/// need their own closed instantiation.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.RaycastHit2D> { }
		/// <summary>
		/// Space is an enum, and enums are value types, so it needs its own line just like the
		/// structs around it. The base generic type must also accept an enum as its argument, or
		/// this line stops the build.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Space : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Space> { }
		/// <summary>
		/// Every subclass here is non-abstract with an empty body. It compiles only if its base
		/// leaves no abstract member unimplemented and has a parameterless constructor that the
		/// implicit one can call. Changing an action's constructor or adding an abstract member to
		/// it breaks every line for that action at once.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.LayerMask> { }

		/// <summary>
		/// This group and the next four close PickListElement, PickRandomListElement,
		/// RemoveElementFromList, SendEvent and SendEventToObjects over the same nineteen type
		/// arguments in the same order. A new type for graphs is added by inserting one line at the
		/// same position in each group that should support it.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_System_Boolean : NodeCanvas.Tasks.Actions.PickListElement<System.Boolean> { }
		/// <summary>
		/// System.Single and System.Int32 are the types C# writes as float and int, so these lines
		/// cover graph values declared with those keywords.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_System_Single : NodeCanvas.Tasks.Actions.PickListElement<System.Single> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_System_Int32 : NodeCanvas.Tasks.Actions.PickListElement<System.Int32> { }
		/// <summary>
		/// Vector2, Vector3 and Vector4 are distinct structs with no shared instantiation, so a
		/// graph value of each size needs its own line.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Quaternion> { }
		/// <summary>
		/// Keyframe, Bounds, Color and Rect are structs in UnityEngine. Like the vectors and
		/// Quaternion, each needs its own instantiation rather than sharing code with
		/// reference-type arguments.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Keyframe> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Bounds> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Color> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Rect> { }
		/// <summary>
		/// ContactPoint and ContactPoint2D are value types, so the 3D and 2D contact data each need
		/// a separate closed type.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.ContactPoint> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.ContactPoint2D> { }
		/// <summary>
		/// Collision and Collision2D are classes, not structs, unlike the other arguments in this
		/// group. The base type's generic constraints must allow reference types for these two
		/// lines to compile.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Collision> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Collision2D> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.RaycastHit> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.RaycastHit2D> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Space> { }
		/// <summary>
		/// LayerMask is a struct that converts implicitly to and from int. It is still a different
		/// type argument from Int32, so PickListElement&lt;LayerMask&gt; needs its own line and is
		/// not covered by the Int32 one.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.LayerMask> { }

		/// <summary>
		/// This group mirrors the PickListElement group line for line. A type listed in one group
		/// but not the other would let a graph use that type with one action on an AOT build while
		/// the other action fails at run time.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Boolean : NodeCanvas.Tasks.Actions.PickRandomListElement<System.Boolean> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Single : NodeCanvas.Tasks.Actions.PickRandomListElement<System.Single> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Int32 : NodeCanvas.Tasks.Actions.PickRandomListElement<System.Int32> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Quaternion> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Keyframe> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Bounds> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Color> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Rect> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.ContactPoint> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.ContactPoint2D> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Collision> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Collision2D> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.RaycastHit> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.RaycastHit2D> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Space> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.LayerMask> { }

		/// <summary>
		/// The editor compiles generics just in time, so leaving out a line here changes nothing
		/// while testing in the editor. A dropped type shows up only in an AOT player build, when a
		/// graph uses RemoveElementFromList with that type.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Boolean : NodeCanvas.Tasks.Actions.RemoveElementFromList<System.Boolean> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Single : NodeCanvas.Tasks.Actions.RemoveElementFromList<System.Single> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Int32 : NodeCanvas.Tasks.Actions.RemoveElementFromList<System.Int32> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Quaternion> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Keyframe> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Bounds> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Color : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Color> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Rect : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Rect> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.ContactPoint> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.ContactPoint2D> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Collision : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Collision> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Collision2D> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.RaycastHit> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.RaycastHit2D> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Space : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Space> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.LayerMask> { }

		/// <summary>
		/// SendEvent and SendEventToObjects are distinct generic types, so closing one over a type
		/// argument generates no code for the other. That is why both groups repeat the same
		/// nineteen arguments.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_SendEvent_System_Boolean : NodeCanvas.Tasks.Actions.SendEvent<System.Boolean> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_System_Single : NodeCanvas.Tasks.Actions.SendEvent<System.Single> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_System_Int32 : NodeCanvas.Tasks.Actions.SendEvent<System.Int32> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Quaternion> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Keyframe> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Bounds> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Color> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Rect> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.ContactPoint> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.ContactPoint2D> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Collision> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Collision2D> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.RaycastHit> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.RaycastHit2D> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Space> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.LayerMask> { }

		private class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Boolean : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Boolean> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Single : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Single> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Int32 : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Int32> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Quaternion> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Keyframe> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Bounds> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Color> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Rect> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.ContactPoint> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.ContactPoint2D> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Collision> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Collision2D> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.RaycastHit> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.RaycastHit2D> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Space> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.LayerMask> { }

		/// <summary>
		/// SendMessage is closed over eight type arguments here, Boolean through Keyframe, in the
		/// same order as the larger groups. As with every line, SendMessage&lt;T&gt; must be
		/// derivable, neither sealed nor lacking an accessible parameterless constructor, for these
		/// declarations to compile.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_SendMessage_System_Boolean : NodeCanvas.Tasks.Actions.SendMessage<System.Boolean> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_System_Single : NodeCanvas.Tasks.Actions.SendMessage<System.Single> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_System_Int32 : NodeCanvas.Tasks.Actions.SendMessage<System.Int32> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Quaternion> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Keyframe> { }
	}
}
