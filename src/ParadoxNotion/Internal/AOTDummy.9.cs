/*
 * Makes ahead-of-time compiled builds contain machine code for three generic NodeCanvas condition
 * tasks, each over the same nineteen type arguments. Each empty private class derives from one
 * closed generic base, and declaring it is enough for the compiler to build that base's code,
 * because such builds cannot generate code at run time for a generic instantiation that was never
 * compiled. The three groups list the same type arguments in the same order, so every listed type
 * is covered by all three conditions. No state or call order is involved: the classes have no
 * members, and the coverage comes from declaring them, not from creating instances.
 */
using System;

using ParadoxNotion;
using ParadoxNotion.Design;
using ParadoxNotion.Serialization;
using ParadoxNotion.Serialization.FullSerializer;


using UnityEngine;
namespace ParadoxNotion.Internal
{
    internal partial class AOTDummy
    {
        /// <summary>
        /// Static C# event checks, one per type argument. Each class name is the base's full name
        /// with the dots and the opening angle bracket turned into underscores and the closing one
        /// dropped. For example,
        /// NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent&lt;System.Boolean&gt; becomes
        /// NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_Boolean. This keeps every name
        /// unique inside AOTDummy, so a second entry for the same type argument would collide and
        /// fail to compile.
        /// </summary>
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_Boolean : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<System.Boolean> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_Single : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<System.Single> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_Int32 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<System.Int32> { }
        /// <summary>
        /// Each struct argument, such as these vectors, gets its own instantiation, because the
        /// code for a generic over a value type depends on that type's size and layout.
        /// </summary>
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Vector2> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Vector3> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Vector4> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Quaternion> { }
        /// <summary>
        /// Keyframe, Bounds, Color and Rect are UnityEngine structs as well, so they take the same
        /// per-type entry as the vectors.
        /// </summary>
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Keyframe> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Bounds> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Color> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Rect> { }
        /// <summary>
        /// ContactPoint, ContactPoint2D, RaycastHit and RaycastHit2D are structs that carry physics
        /// contact and hit data, and each gets its own entry.
        /// </summary>
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.ContactPoint> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.ContactPoint2D> { }
        /// <summary>
        /// Collision and Collision2D are classes rather than structs, unlike the contact and hit
        /// types around them. They are listed the same way anyway, which keeps the set of types
        /// identical across all three groups.
        /// </summary>
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Collision> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Collision2D> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.RaycastHit> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.RaycastHit2D> { }
        /// <summary>
        /// Space is an enum, so it counts as a value type here and gets its own entry like the
        /// structs. LayerMask on the next line is a struct wrapping a layer bit mask.
        /// </summary>
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Space> { }
        private class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.LayerMask> { }
        /// <summary>
        /// Variable checks over the same nineteen type arguments, in the same order as the event
        /// group above. A type added to only one group would leave the other two conditions
        /// uncovered for it here.
        /// </summary>
        private class NodeCanvas_Tasks_Conditions_CheckVariable_System_Boolean : NodeCanvas.Tasks.Conditions.CheckVariable<System.Boolean> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_System_Single : NodeCanvas.Tasks.Conditions.CheckVariable<System.Single> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_System_Int32 : NodeCanvas.Tasks.Conditions.CheckVariable<System.Int32> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Vector2> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Vector3> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Vector4> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Quaternion> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Keyframe> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Bounds> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Color> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Rect> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.ContactPoint> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.ContactPoint2D> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Collision> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Collision2D> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.RaycastHit> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.RaycastHit2D> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Space> { }
        private class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.LayerMask> { }
        /// <summary>
        /// List membership checks over the same set, with ListContainsElement built once for each
        /// element type. A list whose element type is not in this set, such as another struct, has
        /// no entry in this file.
        /// </summary>
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_System_Boolean : NodeCanvas.Tasks.Conditions.ListContainsElement<System.Boolean> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_System_Single : NodeCanvas.Tasks.Conditions.ListContainsElement<System.Single> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_System_Int32 : NodeCanvas.Tasks.Conditions.ListContainsElement<System.Int32> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Vector2> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Vector3> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Vector4> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Quaternion> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Keyframe> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Bounds> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Color : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Color> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Rect> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.ContactPoint> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.ContactPoint2D> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Collision> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Collision2D> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.RaycastHit> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.RaycastHit2D> { }
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Space : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Space> { }
        /// <summary>
        /// LayerMask closes all three groups. The private modifier limits these names to AOTDummy,
        /// while the partial modifier on the enclosing class lets other files add further members
        /// to it.
        /// </summary>
        private class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.LayerMask> { }
    }
}
