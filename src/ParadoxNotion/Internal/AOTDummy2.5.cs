/*
 * Closes several generic NodeCanvas task actions over fixed type arguments so that an
 * ahead-of-time build has native code for each closed type. It does this by declaring one empty
 * nested subclass for each pair of base and argument, for example
 * PickListElement<UnityEngine.Vector3>. Nothing instantiates or references these subclasses.
 * Declaring them is enough to make the compiler record each closed base type. They share no state
 * and need no call order. Entries are grouped by base type, and every group keeps the same
 * relative order of type arguments.
 */
using System;
namespace ParadoxNotion.Internal
{
    /// <summary>
    /// AOT/Reflection/IL2CPP Generic cleanup.
    /// <para>This is the Dummy2 version containing generic types in NodeCanvas. Useful only for IL2CPP builds.</para>
    /// </summary>
    internal partial class AOTDummy2 {
        /// <summary>
        /// A nested class with no access modifier is private, so these helpers are visible only
        /// inside AOTDummy2. Each one compiles only while three things hold for its base: it is
        /// unsealed, it has an accessible parameterless constructor for the implicit constructor to
        /// chain to, and it leaves no abstract member unimplemented. The type argument must also
        /// meet any constraint the base declares on T. Changing any of these in the base breaks the
        /// build here.
        /// </summary>
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Vector2> {}
        /// <summary>
        /// Vector2 holds two floats (8 bytes) and Vector3 three (12 bytes). A generic body that
        /// works on T by value depends on T's layout, so each struct argument needs its own
        /// compiled instantiation. One entry per type is required; a neighbouring entry cannot
        /// stand in for it.
        /// </summary>
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Vector3> {}
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Vector4> {}
        /// <summary>
        /// Quaternion and Vector4 both hold four floats (16 bytes), yet they are still different
        /// closed types. Having the same size does not let one entry cover the other.
        /// </summary>
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Quaternion> {}
        /// <summary>
        /// Each class name joins the base's full name and the argument's full name, with dots
        /// turned into underscores. For example, NodeCanvas.Tasks.Actions.PickListElement plus
        /// UnityEngine.Keyframe gives the name on this line. Listing the same pair twice creates
        /// two members with one name in AOTDummy2, and that fails to compile.
        /// </summary>
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Keyframe> {}
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Bounds> {}
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Color> {}
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Rect> {}
        /// <summary>
        /// ContactPoint and ContactPoint2D belong to the 3D and 2D physics APIs and are unrelated
        /// types. Covering one does nothing for the other, so each has its own line.
        /// </summary>
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.ContactPoint> {}
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.ContactPoint2D> {}
        /// <summary>
        /// Collision and Collision2D are classes in the engine, unlike the structs around them.
        /// Their entries still record these exact closed types in metadata, and ahead-of-time
        /// lookups of a closed generic type rely on that.
        /// </summary>
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Collision> {}
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Collision2D> {}
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.RaycastHit> {}
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.RaycastHit2D> {}
        /// <summary>
        /// Space is an enum, so PickListElement&lt;Space&gt; is a different closed type from any
        /// instantiation over its underlying integer type. It needs its own entry wherever Int32
        /// appears too.
        /// </summary>
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Space> {}
        /// <summary>
        /// LayerMask is a struct that wraps an int. Like Space, it counts as a separate type
        /// argument from Int32 and is listed on its own.
        /// </summary>
        class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.LayerMask> {}

        /// <summary>
        /// System.Boolean, System.Single and System.Int32 are the runtime names of bool, float and
        /// int. Every argument in the class is written fully qualified, so each entry resolves the
        /// same way whatever using directives the file has.
        /// </summary>
        class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Boolean : NodeCanvas.Tasks.Actions.PickRandomListElement<System.Boolean> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Single : NodeCanvas.Tasks.Actions.PickRandomListElement<System.Single> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Int32 : NodeCanvas.Tasks.Actions.PickRandomListElement<System.Int32> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Vector2> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Vector3> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Vector4> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Quaternion> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Keyframe> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Bounds> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Color> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Rect> {}
        /// <summary>
        /// This group lists 19 arguments, from Boolean to LayerMask. Keeping the order fixed across
        /// groups lets a maintainer line up two groups and spot an argument present in one and
        /// absent in the other.
        /// </summary>
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.ContactPoint> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.ContactPoint2D> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Collision> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Collision2D> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.RaycastHit> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.RaycastHit2D> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Space> {}
        class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.LayerMask> {}

        /// <summary>
        /// Each base gets its own block because a closed type is tied to both the generic
        /// definition and the argument. RemoveElementFromList&lt;Vector3&gt; and
        /// PickRandomListElement&lt;Vector3&gt; are unrelated instantiations, so covering one
        /// leaves the other uncovered.
        /// </summary>
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Boolean : NodeCanvas.Tasks.Actions.RemoveElementFromList<System.Boolean> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Single : NodeCanvas.Tasks.Actions.RemoveElementFromList<System.Single> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Int32 : NodeCanvas.Tasks.Actions.RemoveElementFromList<System.Int32> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Vector2> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Vector3> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Vector4> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Quaternion> {}
        /// <summary>
        /// Keyframe is a struct, so the same per-layout reasoning applies here as it does for the
        /// vectors.
        /// </summary>
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Keyframe> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Bounds> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Color : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Color> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Rect : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Rect> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.ContactPoint> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.ContactPoint2D> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Collision : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Collision> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Collision2D> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.RaycastHit> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.RaycastHit2D> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Space : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Space> {}
        class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.LayerMask> {}

        /// <summary>
        /// SendEvent is closed over the same 19 arguments, in the same order, as the
        /// RemoveElementFromList block above.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SendEvent_System_Boolean : NodeCanvas.Tasks.Actions.SendEvent<System.Boolean> {}
        class NodeCanvas_Tasks_Actions_SendEvent_System_Single : NodeCanvas.Tasks.Actions.SendEvent<System.Single> {}
        class NodeCanvas_Tasks_Actions_SendEvent_System_Int32 : NodeCanvas.Tasks.Actions.SendEvent<System.Int32> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector2> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector3> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector4> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Quaternion> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Keyframe> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Bounds> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Color> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Rect> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.ContactPoint> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.ContactPoint2D> {}
        /// <summary>
        /// An entry only has an effect if the line compiles. If SendEvent ever adds a constraint
        /// that Collision fails, this line stops the build rather than failing at runtime.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Collision> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Collision2D> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.RaycastHit> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.RaycastHit2D> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Space> {}
        class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.LayerMask> {}

        /// <summary>
        /// SendEventToObjects and SendEvent&lt;T&gt; are separate generic definitions. Sharing an
        /// argument list does not make their instantiations overlap, so both blocks are needed in
        /// full.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Boolean : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Boolean> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Single : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Single> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Int32 : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Int32> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector2> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector3> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector4> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Quaternion> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Keyframe> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Bounds> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Color> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Rect> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.ContactPoint> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.ContactPoint2D> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Collision> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Collision2D> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.RaycastHit> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.RaycastHit2D> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Space> {}
        class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.LayerMask> {}

        /// <summary>
        /// The SendMessage block has 14 entries, from Boolean through Collision, in the shared
        /// argument order.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SendMessage_System_Boolean : NodeCanvas.Tasks.Actions.SendMessage<System.Boolean> {}
        class NodeCanvas_Tasks_Actions_SendMessage_System_Single : NodeCanvas.Tasks.Actions.SendMessage<System.Single> {}
        class NodeCanvas_Tasks_Actions_SendMessage_System_Int32 : NodeCanvas.Tasks.Actions.SendMessage<System.Int32> {}
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector2> {}
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector3> {}
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector4> {}
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Quaternion> {}
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Keyframe> {}
        /// <summary>
        /// The base type's full name appears in both the class name and the base clause. If
        /// SendMessage is renamed or moved to another namespace, both parts of every line in this
        /// block must change together to keep the naming pattern and the build intact.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Bounds> {}
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Color> {}
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Rect> {}
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.ContactPoint> {}
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.ContactPoint2D> {}
        /// <summary>
        /// The order in which nested types are declared does not affect behaviour. A new entry can
        /// go anywhere inside the class body, though keeping the group and argument order helps
        /// with comparing blocks.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Collision> {}
    }
}
