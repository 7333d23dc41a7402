using FlowCanvas.Nodes;
using System;
using UnityEngine;

namespace ParadoxNotion.Internal
{
	partial class AOTDummy
	{
		//Generic Nodes AOT
		class GetFirstListItem_UnityEngine_RaycastHit : GetFirstListItem<RaycastHit> { }
		class GetFirstListItem_UnityEngine_RaycastHit2D : GetFirstListItem<RaycastHit2D> { }
		class GetFirstListItem_UnityEngine_Space : GetFirstListItem<Space> { }
		class GetFirstListItem_UnityEngine_LayerMask : GetFirstListItem<LayerMask> { }

		class GetLastListItem_System_Boolean : GetLastListItem<Boolean> { }
		class GetLastListItem_System_Single : GetLastListItem<Single> { }
		class GetLastListItem_System_Int32 : GetLastListItem<Int32> { }
		class GetLastListItem_UnityEngine_Vector2 : GetLastListItem<Vector2> { }
		class GetLastListItem_UnityEngine_Vector3 : GetLastListItem<Vector3> { }
		class GetLastListItem_UnityEngine_Vector4 : GetLastListItem<Vector4> { }
		class GetLastListItem_UnityEngine_Quaternion : GetLastListItem<Quaternion> { }
		class GetLastListItem_UnityEngine_Keyframe : GetLastListItem<Keyframe> { }
		class GetLastListItem_UnityEngine_Bounds : GetLastListItem<Bounds> { }
		class GetLastListItem_UnityEngine_Color : GetLastListItem<Color> { }
		class GetLastListItem_UnityEngine_Rect : GetLastListItem<Rect> { }
		class GetLastListItem_UnityEngine_ContactPoint : GetLastListItem<ContactPoint> { }
		class GetLastListItem_UnityEngine_ContactPoint2D : GetLastListItem<ContactPoint2D> { }
		class GetLastListItem_UnityEngine_Collision : GetLastListItem<Collision> { }
		class GetLastListItem_UnityEngine_Collision2D : GetLastListItem<Collision2D> { }
		class GetLastListItem_UnityEngine_RaycastHit : GetLastListItem<RaycastHit> { }
		class GetLastListItem_UnityEngine_RaycastHit2D : GetLastListItem<RaycastHit2D> { }
		class GetLastListItem_UnityEngine_Space : GetLastListItem<Space> { }
		class GetLastListItem_UnityEngine_LayerMask : GetLastListItem<LayerMask> { }

		class GetListItem_System_Boolean : GetListItem<Boolean> { }
		class GetListItem_System_Single : GetListItem<Single> { }
		class GetListItem_System_Int32 : GetListItem<Int32> { }
		class GetListItem_UnityEngine_Vector2 : GetListItem<Vector2> { }
		class GetListItem_UnityEngine_Vector3 : GetListItem<Vector3> { }
		class GetListItem_UnityEngine_Vector4 : GetListItem<Vector4> { }
		class GetListItem_UnityEngine_Quaternion : GetListItem<Quaternion> { }
		class GetListItem_UnityEngine_Keyframe : GetListItem<Keyframe> { }
		class GetListItem_UnityEngine_Bounds : GetListItem<Bounds> { }
		class GetListItem_UnityEngine_Color : GetListItem<Color> { }
		class GetListItem_UnityEngine_Rect : GetListItem<Rect> { }
		class GetListItem_UnityEngine_ContactPoint : GetListItem<ContactPoint> { }
		class GetListItem_UnityEngine_ContactPoint2D : GetListItem<ContactPoint2D> { }
		class GetListItem_UnityEngine_Collision : GetListItem<Collision> { }
		class GetListItem_UnityEngine_Collision2D : GetListItem<Collision2D> { }
		class GetListItem_UnityEngine_RaycastHit : GetListItem<RaycastHit> { }
		class GetListItem_UnityEngine_RaycastHit2D : GetListItem<RaycastHit2D> { }
		class GetListItem_UnityEngine_Space : GetListItem<Space> { }
		class GetListItem_UnityEngine_LayerMask : GetListItem<LayerMask> { }
		
		class GetOtherVariable_System_Boolean : GetOtherVariable<Boolean> { }
		class GetOtherVariable_System_Single : GetOtherVariable<Single> { }
		class GetOtherVariable_System_Int32 : GetOtherVariable<Int32> { }
		class GetOtherVariable_UnityEngine_Vector2 : GetOtherVariable<Vector2> { }
		class GetOtherVariable_UnityEngine_Vector3 : GetOtherVariable<Vector3> { }
		class GetOtherVariable_UnityEngine_Vector4 : GetOtherVariable<Vector4> { }
		class GetOtherVariable_UnityEngine_Quaternion : GetOtherVariable<Quaternion> { }
		class GetOtherVariable_UnityEngine_Keyframe : GetOtherVariable<Keyframe> { }
		class GetOtherVariable_UnityEngine_Bounds : GetOtherVariable<Bounds> { }
		class GetOtherVariable_UnityEngine_Color : GetOtherVariable<Color> { }
		class GetOtherVariable_UnityEngine_Rect : GetOtherVariable<Rect> { }
		class GetOtherVariable_UnityEngine_ContactPoint : GetOtherVariable<ContactPoint> { }
		class GetOtherVariable_UnityEngine_ContactPoint2D : GetOtherVariable<ContactPoint2D> { }
		class GetOtherVariable_UnityEngine_Collision : GetOtherVariable<Collision> { }
		class GetOtherVariable_UnityEngine_Collision2D : GetOtherVariable<Collision2D> { }
		class GetOtherVariable_UnityEngine_RaycastHit : GetOtherVariable<RaycastHit> { }
		class GetOtherVariable_UnityEngine_RaycastHit2D : GetOtherVariable<RaycastHit2D> { }
		class GetOtherVariable_UnityEngine_Space : GetOtherVariable<Space> { }
		class GetOtherVariable_UnityEngine_LayerMask : GetOtherVariable<LayerMask> { }

		class GetRandomListItem_System_Boolean : GetRandomListItem<Boolean> { }
		class GetRandomListItem_System_Single : GetRandomListItem<Single> { }
		class GetRandomListItem_System_Int32 : GetRandomListItem<Int32> { }
		class GetRandomListItem_UnityEngine_Vector2 : GetRandomListItem<Vector2> { }
		class GetRandomListItem_UnityEngine_Vector3 : GetRandomListItem<Vector3> { }
		class GetRandomListItem_UnityEngine_Vector4 : GetRandomListItem<Vector4> { }
		class GetRandomListItem_UnityEngine_Quaternion : GetRandomListItem<Quaternion> { }
		class GetRandomListItem_UnityEngine_Keyframe : GetRandomListItem<Keyframe> { }
		class GetRandomListItem_UnityEngine_Bounds : GetRandomListItem<Bounds> { }
		class GetRandomListItem_UnityEngine_Color : GetRandomListItem<Color> { }
		class GetRandomListItem_UnityEngine_Rect : GetRandomListItem<Rect> { }
		class GetRandomListItem_UnityEngine_ContactPoint : GetRandomListItem<ContactPoint> { }
		class GetRandomListItem_UnityEngine_ContactPoint2D : GetRandomListItem<ContactPoint2D> { }
		class GetRandomListItem_UnityEngine_Collision : GetRandomListItem<Collision> { }
		class GetRandomListItem_UnityEngine_Collision2D : GetRandomListItem<Collision2D> { }
		class GetRandomListItem_UnityEngine_RaycastHit : GetRandomListItem<RaycastHit> { }
		class GetRandomListItem_UnityEngine_RaycastHit2D : GetRandomListItem<RaycastHit2D> { }
		class GetRandomListItem_UnityEngine_Space : GetRandomListItem<Space> { }
		class GetRandomListItem_UnityEngine_LayerMask : GetRandomListItem<LayerMask> { }

		class GetVariable_System_Boolean : GetVariable<Boolean> { }
		class GetVariable_System_Single : GetVariable<Single> { }
		class GetVariable_System_Int32 : GetVariable<Int32> { }
		class GetVariable_UnityEngine_Vector2 : GetVariable<Vector2> { }
		class GetVariable_UnityEngine_Vector3 : GetVariable<Vector3> { }
		class GetVariable_UnityEngine_Vector4 : GetVariable<Vector4> { }
		class GetVariable_UnityEngine_Quaternion : GetVariable<Quaternion> { }
		class GetVariable_UnityEngine_Keyframe : GetVariable<Keyframe> { }
		class GetVariable_UnityEngine_Bounds : GetVariable<Bounds> { }
		class GetVariable_UnityEngine_Color : GetVariable<Color> { }
		class GetVariable_UnityEngine_Rect : GetVariable<Rect> { }
		class GetVariable_UnityEngine_ContactPoint : GetVariable<ContactPoint> { }
		class GetVariable_UnityEngine_ContactPoint2D : GetVariable<ContactPoint2D> { }
		class GetVariable_UnityEngine_Collision : GetVariable<Collision> { }
		class GetVariable_UnityEngine_Collision2D : GetVariable<Collision2D> { }
		class GetVariable_UnityEngine_RaycastHit : GetVariable<RaycastHit> { }
		class GetVariable_UnityEngine_RaycastHit2D : GetVariable<RaycastHit2D> { }
		class GetVariable_UnityEngine_Space : GetVariable<Space> { }
		class GetVariable_UnityEngine_LayerMask : GetVariable<LayerMask> { }

		class Identity_System_Boolean : Identity<Boolean> { }
		class Identity_System_Single : Identity<Single> { }
		class Identity_System_Int32 : Identity<Int32> { }
		class Identity_UnityEngine_Vector2 : Identity<Vector2> { }
		class Identity_UnityEngine_Vector3 : Identity<Vector3> { }
		class Identity_UnityEngine_Vector4 : Identity<Vector4> { }
		class Identity_UnityEngine_Quaternion : Identity<Quaternion> { }
		class Identity_UnityEngine_Keyframe : Identity<Keyframe> { }
		class Identity_UnityEngine_Bounds : Identity<Bounds> { }
		class Identity_UnityEngine_Color : Identity<Color> { }
		class Identity_UnityEngine_Rect : Identity<Rect> { }
		class Identity_UnityEngine_ContactPoint : Identity<ContactPoint> { }
		class Identity_UnityEngine_ContactPoint2D : Identity<ContactPoint2D> { }
		class Identity_UnityEngine_Collision : Identity<Collision> { }
		class Identity_UnityEngine_Collision2D : Identity<Collision2D> { }
		class Identity_UnityEngine_RaycastHit : Identity<RaycastHit> { }
		class Identity_UnityEngine_RaycastHit2D : Identity<RaycastHit2D> { }
		class Identity_UnityEngine_Space : Identity<Space> { }
		class Identity_UnityEngine_LayerMask : Identity<LayerMask> { }

		class InsertListItem_System_Boolean : InsertListItem<Boolean> { }
		class InsertListItem_System_Single : InsertListItem<Single> { }
		class InsertListItem_System_Int32 : InsertListItem<Int32> { }
	}
}
