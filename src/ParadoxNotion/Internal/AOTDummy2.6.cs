/*
 * Closes a set of generic NodeCanvas task types over fixed type arguments by declaring one empty
 * nested subclass for each pairing, so each closed base type, such as
 * SetVariable<UnityEngine.Vector3>, is named in compiled code rather than only formed at run time.
 * The subclasses add no members and no behaviour; every field and method comes from the closed
 * base. They are grouped by task family, and within a family the type arguments follow one fixed
 * order, from System.Boolean through UnityEngine.LayerMask. Nothing here runs or shares state; the
 * declarations only have to compile.
 */
namespace ParadoxNotion.Internal{
	partial class AOTDummy2 {
		/// <summary>
		/// Each class is a nested type with no access modifier, so C# makes it private to AOTDummy2
		/// and no outside code can name it; its whole value lies in naming the closed base. With no
		/// constructor written, it gets an implicit parameterless one that calls the base's
		/// parameterless constructor. The base must therefore keep an accessible parameterless
		/// constructor and must not be sealed, or this declaration stops compiling.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.RaycastHit2D> { }
		/// <summary>
		/// Space is an enum, and enums are value types, so passing it as the type argument produces
		/// a distinct closed type, just as the struct arguments do.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Space> { }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.LayerMask> { }
		/// <summary>
		/// Class names are built by one rule: take the base's full name and turn its dots into
		/// underscores, add an underscore, then add the type argument's full name with its dots
		/// also turned into underscores. So SetListElement&lt;System.Boolean&gt; becomes
		/// NodeCanvas_Tasks_Actions_SetListElement_System_Boolean. All these classes share one
		/// scope, so listing a pairing twice gives a duplicate name and a compile error, which
		/// keeps each pairing listed once.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_System_Boolean : NodeCanvas.Tasks.Actions.SetListElement<System.Boolean> { }
		class NodeCanvas_Tasks_Actions_SetListElement_System_Single : NodeCanvas.Tasks.Actions.SetListElement<System.Single> { }
		/// <summary>
		/// Type arguments are written fully qualified, System.Int32 rather than int, so the file
		/// needs no using directives and the generated names all take one consistent form.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_System_Int32 : NodeCanvas.Tasks.Actions.SetListElement<System.Int32> { }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Vector2> { }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Vector3> { }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Vector4> { }
		/// <summary>
		/// Quaternion, like the vectors above, is a struct; each distinct value-type argument
		/// closes the base into its own type, so one pairing never stands in for another.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Quaternion> { }
		/// <summary>
		/// Keyframe, Bounds, Color and Rect come in this same position in every family, so a new
		/// family can be added by copying one block and changing only the base name in each line.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Keyframe> { }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Bounds> { }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Color> { }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Rect> { }
		/// <summary>
		/// ContactPoint and ContactPoint2D are unrelated structs, so the 3D pairing does not cover
		/// the 2D one and each needs its own declaration.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.ContactPoint> { }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.ContactPoint2D> { }
		/// <summary>
		/// Collision is a class rather than a struct, yet it still gets its own line, which keeps
		/// the argument list identical across families.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Collision> { }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.RaycastHit2D> { }
		/// <summary>
		/// Space keeps its enum position in this block as well, matching every other family's
		/// order.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Space> { }
		/// <summary>
		/// LayerMask closes each full block as the last of its nineteen type arguments.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.LayerMask> { }
		/// <summary>
		/// The SetVariable family starts here and repeats the SetListElement argument list in the
		/// same order; keeping the blocks aligned lets a gap be spotted by comparing them side by
		/// side.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetVariable_System_Boolean : NodeCanvas.Tasks.Actions.SetVariable<System.Boolean> { }
		class NodeCanvas_Tasks_Actions_SetVariable_System_Single : NodeCanvas.Tasks.Actions.SetVariable<System.Single> { }
		class NodeCanvas_Tasks_Actions_SetVariable_System_Int32 : NodeCanvas.Tasks.Actions.SetVariable<System.Int32> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Vector2> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Vector3> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Vector4> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Quaternion> { }
		/// <summary>
		/// Each type argument must satisfy any constraint the base generic declares on its type
		/// parameter; if such a constraint ruled out an argument, declarations like this one would
		/// fail at compile time, not at run time.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Keyframe> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Bounds> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Color : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Color> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Rect> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.ContactPoint> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.ContactPoint2D> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Collision> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.RaycastHit2D> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Space : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Space> { }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.LayerMask> { }
		/// <summary>
		/// The condition families begin here with CheckCSharpEvent; their bases live in
		/// NodeCanvas.Tasks.Conditions instead of Actions, which is why the middle segment of each
		/// generated name changes from Actions to Conditions.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Boolean : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<System.Boolean> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Single : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<System.Single> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Int32 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<System.Int32> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Vector2> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Vector3> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Vector4> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Quaternion> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Keyframe> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Bounds> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Color> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Rect> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.ContactPoint> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.ContactPoint2D> { }
		/// <summary>
		/// Collision and Collision2D are classes, so these two pairings close the base over
		/// reference types; listing them keeps those closed types explicit too.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Collision> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.RaycastHit2D> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Space> { }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.LayerMask> { }
		/// <summary>
		/// CheckEvent is a different base from CheckCSharpEvent, and the naming rule yields
		/// NodeCanvas_Tasks_Conditions_CheckEvent_System_Boolean here, so the two families never
		/// clash even with the same argument.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEvent_System_Boolean : NodeCanvas.Tasks.Conditions.CheckEvent<System.Boolean> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_System_Single : NodeCanvas.Tasks.Conditions.CheckEvent<System.Single> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_System_Int32 : NodeCanvas.Tasks.Conditions.CheckEvent<System.Int32> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Vector2> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Vector3> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Vector4> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Quaternion> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Keyframe> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Bounds> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Color> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Rect> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.ContactPoint> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.ContactPoint2D> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Collision> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.RaycastHit2D> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Space> { }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.LayerMask> { }
		/// <summary>
		/// CheckEventValue is a separate generic base from CheckEvent, so each of its pairings
		/// needs its own declaration even though the argument list is the same.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Boolean : NodeCanvas.Tasks.Conditions.CheckEventValue<System.Boolean> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Single : NodeCanvas.Tasks.Conditions.CheckEventValue<System.Single> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Int32 : NodeCanvas.Tasks.Conditions.CheckEventValue<System.Int32> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Vector2> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Vector3> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Vector4> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Quaternion> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Keyframe> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Bounds> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Color> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Rect> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.ContactPoint> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.ContactPoint2D> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Collision> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.RaycastHit2D> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Space> { }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.LayerMask> { }
		/// <summary>
		/// CheckStaticCSharpEvent follows the same pattern; any argument added to its block should
		/// keep the shared order and naming rule so the block stays comparable with the others.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_Boolean : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<System.Boolean> { }
		class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_Single : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<System.Single> { }
		class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_Int32 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<System.Int32> { }
		class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Vector2> { }
		/// <summary>
		/// This is the last declaration in the class body; a new pairing must go before the closing
		/// brace below, inside AOTDummy2. Placed outside it, the type would become a
		/// namespace-level class, which C# makes internal rather than private.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Vector3> { }
	}
}
