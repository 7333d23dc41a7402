/*
 * Declares one private, empty subclass for each closed generic type that must exist in the built
 * player. They are grouped by base type: Variable, ReflectedAction, ReflectedFunction,
 * AddElementToList, GetIndexOfElement and InsertElementToList. Each base is closed over bool,
 * float, int and common UnityEngine types. Nothing creates or calls these classes, so their only
 * effect is that the compiled assembly names each closed base type as a supertype. AOTDummy is
 * partial, so other declarations can add entries to the same class without touching this list. The
 * using directive serves only the unqualified UnityEngine type arguments, since every NodeCanvas
 * base is written fully qualified.
 */
using UnityEngine;

namespace ParadoxNotion.Internal{
    /// <summary>
    /// 防止Linkage剔除未使用到的泛型类型
    ///     类内声明用到的泛型类型，不要加逻辑，不要删除
    /// </summary>
    internal partial class AOTDummy
    {
        /// <summary>
        /// Each entry's name is the base type's namespace and name followed by the argument's full
        /// CLR type name, with every dot turned into an underscore. For example,
        /// NodeCanvas.Framework.Variable&lt;float&gt; becomes
        /// NodeCanvas_Framework_Variable_System_Single, because float is System.Single. Nested
        /// class names must be unique inside AOTDummy, and this pattern keeps them unique and easy
        /// to search. Declaring the same closed type twice under the same generated name would not
        /// compile.
        /// </summary>
        private class NodeCanvas_Framework_Variable_System_Boolean : NodeCanvas.Framework.Variable<bool> { }
        private class NodeCanvas_Framework_Variable_System_Single : NodeCanvas.Framework.Variable<float> { }
        private class NodeCanvas_Framework_Variable_System_Int32 : NodeCanvas.Framework.Variable<int> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_Vector2 : NodeCanvas.Framework.Variable<Vector2> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_Vector3 : NodeCanvas.Framework.Variable<Vector3> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_Vector4 : NodeCanvas.Framework.Variable<Vector4> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_Quaternion : NodeCanvas.Framework.Variable<Quaternion> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_Keyframe : NodeCanvas.Framework.Variable<Keyframe> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_Bounds : NodeCanvas.Framework.Variable<Bounds> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_Color : NodeCanvas.Framework.Variable<Color> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_Rect : NodeCanvas.Framework.Variable<Rect> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_ContactPoint : NodeCanvas.Framework.Variable<ContactPoint> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_ContactPoint2D : NodeCanvas.Framework.Variable<ContactPoint2D> { }
        /// <summary>
        /// Collision and Collision2D are classes, while every other argument in this group is a
        /// struct or, for Space, an enum. They still follow the same naming pattern and keep the
        /// same position as in the other groups.
        /// </summary>
        private class NodeCanvas_Framework_Variable_UnityEngine_Collision : NodeCanvas.Framework.Variable<Collision> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_Collision2D : NodeCanvas.Framework.Variable<Collision2D> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_RaycastHit : NodeCanvas.Framework.Variable<RaycastHit> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_RaycastHit2D : NodeCanvas.Framework.Variable<RaycastHit2D> { }
        /// <summary>
        /// Space is an enum whose underlying type is int, but Variable&lt;Space&gt; is still a
        /// closed type distinct from Variable&lt;int&gt;. It therefore gets its own entry rather
        /// than relying on the Int32 one.
        /// </summary>
        private class NodeCanvas_Framework_Variable_UnityEngine_Space : NodeCanvas.Framework.Variable<Space> { }
        /// <summary>
        /// LayerMask is a struct with implicit conversions to and from int, yet
        /// Variable&lt;LayerMask&gt; and Variable&lt;int&gt; remain separate closed types, so both
        /// entries are kept.
        /// </summary>
        private class NodeCanvas_Framework_Variable_UnityEngine_LayerMask : NodeCanvas.Framework.Variable<LayerMask> { }

        /// <summary>
        /// This group uses the same nineteen arguments in the same order as the Variable group,
        /// which lets a new type be lined up across groups by position. Each body is empty, so the
        /// implicit constructor calls the base type's parameterless constructor. Any base used here
        /// must therefore be non-sealed, accessible from this assembly, provide that constructor
        /// and leave no abstract member unimplemented. Otherwise the entry fails at compile time
        /// rather than at run time.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_System_Boolean : NodeCanvas.Framework.Internal.ReflectedAction<bool> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_System_Single : NodeCanvas.Framework.Internal.ReflectedAction<float> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_System_Int32 : NodeCanvas.Framework.Internal.ReflectedAction<int> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Vector2 : NodeCanvas.Framework.Internal.ReflectedAction<Vector2> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Vector3 : NodeCanvas.Framework.Internal.ReflectedAction<Vector3> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Vector4 : NodeCanvas.Framework.Internal.ReflectedAction<Vector4> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Quaternion : NodeCanvas.Framework.Internal.ReflectedAction<Quaternion> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Keyframe : NodeCanvas.Framework.Internal.ReflectedAction<Keyframe> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Bounds : NodeCanvas.Framework.Internal.ReflectedAction<Bounds> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Color : NodeCanvas.Framework.Internal.ReflectedAction<Color> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Rect : NodeCanvas.Framework.Internal.ReflectedAction<Rect> { }
        /// <summary>
        /// ContactPoint and ContactPoint2D are separate structs for 3D and 2D physics, so each
        /// needs its own closed type. The 2D variants in every group carry the same 2D suffix in
        /// both the argument and the entry name.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_ContactPoint : NodeCanvas.Framework.Internal.ReflectedAction<ContactPoint> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_ContactPoint2D : NodeCanvas.Framework.Internal.ReflectedAction<ContactPoint2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Collision : NodeCanvas.Framework.Internal.ReflectedAction<Collision> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Collision2D : NodeCanvas.Framework.Internal.ReflectedAction<Collision2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_RaycastHit : NodeCanvas.Framework.Internal.ReflectedAction<RaycastHit> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_RaycastHit2D : NodeCanvas.Framework.Internal.ReflectedAction<RaycastHit2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Space : NodeCanvas.Framework.Internal.ReflectedAction<Space> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_LayerMask : NodeCanvas.Framework.Internal.ReflectedAction<LayerMask> { }

        /// <summary>
        /// ReflectedFunction takes a single type argument, as ReflectedAction does, and this list
        /// matches the ReflectedAction list entry for entry. For any argument type, its Variable,
        /// ReflectedAction and ReflectedFunction entries sit on the same relative row, so a new
        /// type belongs at the same position in each group.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedFunction_System_Boolean : NodeCanvas.Framework.Internal.ReflectedFunction<bool> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_System_Single : NodeCanvas.Framework.Internal.ReflectedFunction<float> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_System_Int32 : NodeCanvas.Framework.Internal.ReflectedFunction<int> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector2 : NodeCanvas.Framework.Internal.ReflectedFunction<Vector2> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector3 : NodeCanvas.Framework.Internal.ReflectedFunction<Vector3> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector4 : NodeCanvas.Framework.Internal.ReflectedFunction<Vector4> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Quaternion : NodeCanvas.Framework.Internal.ReflectedFunction<Quaternion> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Keyframe : NodeCanvas.Framework.Internal.ReflectedFunction<Keyframe> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Bounds : NodeCanvas.Framework.Internal.ReflectedFunction<Bounds> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Color : NodeCanvas.Framework.Internal.ReflectedFunction<Color> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Rect : NodeCanvas.Framework.Internal.ReflectedFunction<Rect> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_ContactPoint : NodeCanvas.Framework.Internal.ReflectedFunction<ContactPoint> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_ContactPoint2D : NodeCanvas.Framework.Internal.ReflectedFunction<ContactPoint2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Collision : NodeCanvas.Framework.Internal.ReflectedFunction<Collision> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Collision2D : NodeCanvas.Framework.Internal.ReflectedFunction<Collision2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_RaycastHit : NodeCanvas.Framework.Internal.ReflectedFunction<RaycastHit> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_RaycastHit2D : NodeCanvas.Framework.Internal.ReflectedFunction<RaycastHit2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Space : NodeCanvas.Framework.Internal.ReflectedFunction<Space> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_LayerMask : NodeCanvas.Framework.Internal.ReflectedFunction<LayerMask> { }

        /// <summary>
        /// These bases live in NodeCanvas.Tasks.Actions rather than NodeCanvas.Framework, so the
        /// name prefix changes to NodeCanvas_Tasks_Actions to match. The argument part of each name
        /// still uses the full CLR name, such as System_Int32 for int.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_AddElementToList_System_Boolean : NodeCanvas.Tasks.Actions.AddElementToList<bool> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_System_Single : NodeCanvas.Tasks.Actions.AddElementToList<float> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_System_Int32 : NodeCanvas.Tasks.Actions.AddElementToList<int> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.AddElementToList<Vector2> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.AddElementToList<Vector3> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.AddElementToList<Vector4> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.AddElementToList<Quaternion> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.AddElementToList<Keyframe> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.AddElementToList<Bounds> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Color : NodeCanvas.Tasks.Actions.AddElementToList<Color> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Rect : NodeCanvas.Tasks.Actions.AddElementToList<Rect> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.AddElementToList<ContactPoint> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.AddElementToList<ContactPoint2D> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Collision : NodeCanvas.Tasks.Actions.AddElementToList<Collision> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.AddElementToList<Collision2D> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.AddElementToList<RaycastHit> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.AddElementToList<RaycastHit2D> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Space : NodeCanvas.Tasks.Actions.AddElementToList<Space> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.AddElementToList<LayerMask> { }

        /// <summary>
        /// The classes hold no fields, constructors of their own or methods. Removing an entry
        /// changes no behaviour in the code shown; it only changes which closed generic types the
        /// assembly refers to.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Boolean : NodeCanvas.Tasks.Actions.GetIndexOfElement<bool> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Single : NodeCanvas.Tasks.Actions.GetIndexOfElement<float> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Int32 : NodeCanvas.Tasks.Actions.GetIndexOfElement<int> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.GetIndexOfElement<Vector2> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.GetIndexOfElement<Vector3> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.GetIndexOfElement<Vector4> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.GetIndexOfElement<Quaternion> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.GetIndexOfElement<Keyframe> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.GetIndexOfElement<Bounds> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.GetIndexOfElement<Color> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.GetIndexOfElement<Rect> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.GetIndexOfElement<ContactPoint> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.GetIndexOfElement<ContactPoint2D> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.GetIndexOfElement<Collision> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.GetIndexOfElement<Collision2D> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.GetIndexOfElement<RaycastHit> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.GetIndexOfElement<RaycastHit2D> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.GetIndexOfElement<Space> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.GetIndexOfElement<LayerMask> { }

        /// <summary>
        /// This group closes InsertElementToList over bool, float, int and the UnityEngine types
        /// from Vector2 through Collision2D, using the same naming pattern as the groups above. The
        /// closing braces after it end both AOTDummy and the ParadoxNotion.Internal namespace.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_InsertElementToList_System_Boolean : NodeCanvas.Tasks.Actions.InsertElementToList<bool> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_System_Single : NodeCanvas.Tasks.Actions.InsertElementToList<float> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_System_Int32 : NodeCanvas.Tasks.Actions.InsertElementToList<int> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.InsertElementToList<Vector2> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.InsertElementToList<Vector3> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.InsertElementToList<Vector4> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.InsertElementToList<Quaternion> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.InsertElementToList<Keyframe> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.InsertElementToList<Bounds> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Color : NodeCanvas.Tasks.Actions.InsertElementToList<Color> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Rect : NodeCanvas.Tasks.Actions.InsertElementToList<Rect> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.InsertElementToList<ContactPoint> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.InsertElementToList<ContactPoint2D> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Collision : NodeCanvas.Tasks.Actions.InsertElementToList<Collision> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.InsertElementToList<Collision2D> { }
    }
}
