/*
 * Forces the ahead-of-time compiler to emit concrete forms of several generic framework types. It
 * does this by declaring one empty private subclass per type argument, because a derived class
 * records its closed base type in metadata. None of the stubs is ever constructed or referenced in
 * this file; their only effect happens at build time, when the compiler and the native code
 * generator read the class hierarchy. Each block closes one generic base over the same ordered run
 * of type arguments, so the blocks line up row by row. Nothing here runs, holds state or needs a
 * call order.
 */
namespace ParadoxNotion.Internal
{
    internal partial class AOTDummy2
    {
        /// <summary>
        /// Every stub follows one pattern: an empty private nested class whose base is a framework
        /// generic closed over a single type. For this to compile, four things must hold. The base
        /// must stay non-sealed and keep exactly one type parameter. It must offer a parameterless
        /// constructor that a derived class can reach, since each stub gets an implicit one that
        /// calls it. It must carry no constraint the argument breaks. Stub names are the base
        /// type's full name with dots turned into underscores, then the argument's full name, and
        /// they must be unique across every part of this partial class.
        /// </summary>
        private class NodeCanvas_Framework_Variable_UnityEngine_Color : NodeCanvas.Framework.Variable<UnityEngine.Color> { }
        /// <summary>
        /// Rect is a struct. The Variable rows in this file run from Color through LayerMask, in
        /// the same order the other blocks use for those types.
        /// </summary>
        private class NodeCanvas_Framework_Variable_UnityEngine_Rect : NodeCanvas.Framework.Variable<UnityEngine.Rect> { }
        /// <summary>
        /// ContactPoint and most other Unity types in these blocks are structs. For value-type
        /// arguments IL2CPP generates a separate native body per closed type instead of sharing
        /// one, which is why each needs its own explicit row.
        /// </summary>
        private class NodeCanvas_Framework_Variable_UnityEngine_ContactPoint : NodeCanvas.Framework.Variable<UnityEngine.ContactPoint> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_ContactPoint2D : NodeCanvas.Framework.Variable<UnityEngine.ContactPoint2D> { }
        /// <summary>
        /// Collision and Collision2D are classes rather than structs, so their rows close the base
        /// over a reference type; the row is written the same way regardless.
        /// </summary>
        private class NodeCanvas_Framework_Variable_UnityEngine_Collision : NodeCanvas.Framework.Variable<UnityEngine.Collision> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_Collision2D : NodeCanvas.Framework.Variable<UnityEngine.Collision2D> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_RaycastHit : NodeCanvas.Framework.Variable<UnityEngine.RaycastHit> { }
        private class NodeCanvas_Framework_Variable_UnityEngine_RaycastHit2D : NodeCanvas.Framework.Variable<UnityEngine.RaycastHit2D> { }
        /// <summary>
        /// Space is an enum, and an enum argument counts as a distinct value type for
        /// instantiation, so it gets its own row like the structs around it.
        /// </summary>
        private class NodeCanvas_Framework_Variable_UnityEngine_Space : NodeCanvas.Framework.Variable<UnityEngine.Space> { }
        /// <summary>
        /// LayerMask ends the run in the first five blocks. A new argument is easiest to keep
        /// aligned across blocks if it is appended after this row in each of them.
        /// </summary>
        private class NodeCanvas_Framework_Variable_UnityEngine_LayerMask : NodeCanvas.Framework.Variable<UnityEngine.LayerMask> { }

        /// <summary>
        /// Closes ReflectedAction1 over the full run of nineteen arguments, from bool through
        /// LayerMask. The stub names leave out the 1 that the base name carries. That causes no
        /// error, because a stub name only has to be a valid identifier that is unique within the
        /// class.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_System_Boolean : NodeCanvas.Framework.Internal.ReflectedAction1<bool> { }
        /// <summary>
        /// The C# keyword float stands for System.Single, the type named in the stub. The stub name
        /// and the argument therefore agree even though they are spelled differently, and the same
        /// holds for bool and int.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_System_Single : NodeCanvas.Framework.Internal.ReflectedAction1<float> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_System_Int32 : NodeCanvas.Framework.Internal.ReflectedAction1<int> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Vector2 : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Vector2> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Vector3 : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Vector3> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Vector4 : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Vector4> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Quaternion : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Quaternion> { }
        /// <summary>
        /// Keyframe and Bounds are also structs. Each row covers only its own base and argument, so
        /// listing a type under one base does nothing for the other bases.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Keyframe : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Keyframe> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Bounds : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Bounds> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Color : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Color> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Rect : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Rect> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_ContactPoint : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.ContactPoint> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_ContactPoint2D : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.ContactPoint2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Collision : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Collision> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Collision2D : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Collision2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_RaycastHit : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.RaycastHit> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_RaycastHit2D : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.RaycastHit2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Space : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.Space> { }
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_LayerMask : NodeCanvas.Framework.Internal.ReflectedAction1<UnityEngine.LayerMask> { }

        /// <summary>
        /// Same nineteen arguments closed over ReflectedFunction, in the same order as the action
        /// block. A row at the same offset in either block therefore refers to the same type, which
        /// makes the two blocks easy to compare line by line.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedFunction_System_Boolean : NodeCanvas.Framework.Internal.ReflectedFunction<bool> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_System_Single : NodeCanvas.Framework.Internal.ReflectedFunction<float> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_System_Int32 : NodeCanvas.Framework.Internal.ReflectedFunction<int> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector2 : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Vector2> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector3 : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Vector3> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector4 : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Vector4> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Quaternion : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Quaternion> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Keyframe : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Keyframe> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Bounds : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Bounds> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Color : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Color> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Rect : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Rect> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_ContactPoint : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.ContactPoint> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_ContactPoint2D : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.ContactPoint2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Collision : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Collision> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Collision2D : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Collision2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_RaycastHit : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.RaycastHit> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_RaycastHit2D : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.RaycastHit2D> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Space : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Space> { }
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_LayerMask : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.LayerMask> { }

        /// <summary>
        /// The list-task blocks below close action types from the task namespace rather than the
        /// framework core. The mechanism and the rules given for the first block apply unchanged.
        /// Each block stands alone, so adding an argument here without adding it elsewhere is
        /// legal.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_AddElementToList_System_Boolean : NodeCanvas.Tasks.Actions.AddElementToList<bool> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_System_Single : NodeCanvas.Tasks.Actions.AddElementToList<float> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_System_Int32 : NodeCanvas.Tasks.Actions.AddElementToList<int> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Vector2> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Vector3> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Vector4> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Quaternion> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Keyframe> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Bounds> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Color : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Color> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Rect : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Rect> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.ContactPoint> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.ContactPoint2D> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Collision : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Collision> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Collision2D> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.RaycastHit> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.RaycastHit2D> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Space : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Space> { }
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.LayerMask> { }

        /// <summary>
        /// GetIndexOfElement rows use the same order. Each value-type argument yields its own
        /// closed form, so the float row does not stand in for the int row or any other.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Boolean : NodeCanvas.Tasks.Actions.GetIndexOfElement<bool> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Single : NodeCanvas.Tasks.Actions.GetIndexOfElement<float> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Int32 : NodeCanvas.Tasks.Actions.GetIndexOfElement<int> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Vector2> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Vector3> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Vector4> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Quaternion> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Keyframe> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Bounds> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Color> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Rect> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.ContactPoint> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.ContactPoint2D> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Collision> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Collision2D> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.RaycastHit> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.RaycastHit2D> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Space> { }
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.LayerMask> { }

        /// <summary>
        /// InsertElementToList rows again run from bool to LayerMask. Deleting a row gives no
        /// compile error, because no line in this file refers to any stub.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_InsertElementToList_System_Boolean : NodeCanvas.Tasks.Actions.InsertElementToList<bool> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_System_Single : NodeCanvas.Tasks.Actions.InsertElementToList<float> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_System_Int32 : NodeCanvas.Tasks.Actions.InsertElementToList<int> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Vector2> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Vector3> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Vector4> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Quaternion> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Keyframe> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Bounds> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Color : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Color> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Rect : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Rect> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.ContactPoint> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.ContactPoint2D> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Collision : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Collision> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Collision2D> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.RaycastHit> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.RaycastHit2D> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Space : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Space> { }
        private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.LayerMask> { }

        /// <summary>
        /// PickListElement is closed over bool, float and int, the first three arguments of the
        /// common run; each row keeps exactly one closed form.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_PickListElement_System_Boolean : NodeCanvas.Tasks.Actions.PickListElement<bool> { }
        private class NodeCanvas_Tasks_Actions_PickListElement_System_Single : NodeCanvas.Tasks.Actions.PickListElement<float> { }
        /// <summary>
        /// Last stub in the class body. Any new stub goes inside the class braces, in the block for
        /// its base, and must follow the naming and base-type rules given for the first block.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_PickListElement_System_Int32 : NodeCanvas.Tasks.Actions.PickListElement<int> { }
    }
}
