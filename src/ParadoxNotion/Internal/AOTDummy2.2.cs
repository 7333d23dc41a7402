using System;
using FlowCanvas.Nodes;
using UnityEngine;

namespace ParadoxNotion.Internal{

	partial class AOTDummy2{
		class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Collision2D : RemoveListItemAt<UnityEngine.Collision2D> { public FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Collision2D(){} }
		class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_RaycastHit : RemoveListItemAt<UnityEngine.RaycastHit> { public FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_RaycastHit(){} }
		class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_RaycastHit2D : RemoveListItemAt<UnityEngine.RaycastHit2D> { public FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_RaycastHit2D(){} }
		class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Space : RemoveListItemAt<UnityEngine.Space> { public FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Space(){} }
		class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_LayerMask : RemoveListItemAt<UnityEngine.LayerMask> { public FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_LayerMask(){} }

		class FlowCanvas_Nodes_SendEvent_System_Boolean: SendEvent<System.Boolean> { public FlowCanvas_Nodes_SendEvent_System_Boolean(){} }
		class FlowCanvas_Nodes_SendEvent_System_Single: SendEvent<System.Single> { public FlowCanvas_Nodes_SendEvent_System_Single(){} }
		class FlowCanvas_Nodes_SendEvent_System_Int32: SendEvent<System.Int32> { public FlowCanvas_Nodes_SendEvent_System_Int32(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Vector2: SendEvent<UnityEngine.Vector2> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Vector2(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Vector3: SendEvent<UnityEngine.Vector3> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Vector3(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Vector4: SendEvent<UnityEngine.Vector4> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Vector4(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Quaternion: SendEvent<UnityEngine.Quaternion> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Quaternion(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Keyframe: SendEvent<UnityEngine.Keyframe> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Keyframe(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Bounds: SendEvent<UnityEngine.Bounds> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Bounds(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Color: SendEvent<UnityEngine.Color> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Color(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Rect: SendEvent<UnityEngine.Rect> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Rect(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_ContactPoint: SendEvent<UnityEngine.ContactPoint> { public FlowCanvas_Nodes_SendEvent_UnityEngine_ContactPoint(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_ContactPoint2D: SendEvent<UnityEngine.ContactPoint2D> { public FlowCanvas_Nodes_SendEvent_UnityEngine_ContactPoint2D(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Collision: SendEvent<UnityEngine.Collision> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Collision(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Collision2D: SendEvent<UnityEngine.Collision2D> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Collision2D(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_RaycastHit: SendEvent<UnityEngine.RaycastHit> { public FlowCanvas_Nodes_SendEvent_UnityEngine_RaycastHit(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_RaycastHit2D: SendEvent<UnityEngine.RaycastHit2D> { public FlowCanvas_Nodes_SendEvent_UnityEngine_RaycastHit2D(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_Space: SendEvent<UnityEngine.Space> { public FlowCanvas_Nodes_SendEvent_UnityEngine_Space(){} }
		class FlowCanvas_Nodes_SendEvent_UnityEngine_LayerMask: SendEvent<UnityEngine.LayerMask> { public FlowCanvas_Nodes_SendEvent_UnityEngine_LayerMask(){} }

		class FlowCanvas_Nodes_SendGlobalEvent_System_Boolean: SendGlobalEvent<System.Boolean> { public FlowCanvas_Nodes_SendGlobalEvent_System_Boolean(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_System_Single: SendGlobalEvent<System.Single> { public FlowCanvas_Nodes_SendGlobalEvent_System_Single(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_System_Int32: SendGlobalEvent<System.Int32> { public FlowCanvas_Nodes_SendGlobalEvent_System_Int32(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Vector2: SendGlobalEvent<UnityEngine.Vector2> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Vector2(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Vector3: SendGlobalEvent<UnityEngine.Vector3> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Vector3(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Vector4: SendGlobalEvent<UnityEngine.Vector4> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Vector4(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Quaternion: SendGlobalEvent<UnityEngine.Quaternion> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Quaternion(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Keyframe: SendGlobalEvent<UnityEngine.Keyframe> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Keyframe(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Bounds: SendGlobalEvent<UnityEngine.Bounds> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Bounds(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Color: SendGlobalEvent<UnityEngine.Color> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Color(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Rect: SendGlobalEvent<UnityEngine.Rect> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Rect(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_ContactPoint: SendGlobalEvent<UnityEngine.ContactPoint> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_ContactPoint(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_ContactPoint2D: SendGlobalEvent<UnityEngine.ContactPoint2D> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_ContactPoint2D(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Collision: SendGlobalEvent<UnityEngine.Collision> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Collision(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Collision2D: SendGlobalEvent<UnityEngine.Collision2D> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Collision2D(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_RaycastHit: SendGlobalEvent<UnityEngine.RaycastHit> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_RaycastHit(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_RaycastHit2D: SendGlobalEvent<UnityEngine.RaycastHit2D> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_RaycastHit2D(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Space: SendGlobalEvent<UnityEngine.Space> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_Space(){} }
		class FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_LayerMask: SendGlobalEvent<UnityEngine.LayerMask> { public FlowCanvas_Nodes_SendGlobalEvent_UnityEngine_LayerMask(){} }

		class FlowCanvas_Nodes_SetListItem_System_Boolean : SetListItem<System.Boolean> { public FlowCanvas_Nodes_SetListItem_System_Boolean(){} }
		class FlowCanvas_Nodes_SetListItem_System_Single : SetListItem<System.Single> { public FlowCanvas_Nodes_SetListItem_System_Single(){} }
		class FlowCanvas_Nodes_SetListItem_System_Int32 : SetListItem<System.Int32> { public FlowCanvas_Nodes_SetListItem_System_Int32(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Vector2 : SetListItem<UnityEngine.Vector2> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Vector2(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Vector3 : SetListItem<UnityEngine.Vector3> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Vector3(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Vector4 : SetListItem<UnityEngine.Vector4> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Vector4(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Quaternion : SetListItem<UnityEngine.Quaternion> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Quaternion(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Keyframe : SetListItem<UnityEngine.Keyframe> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Keyframe(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Bounds : SetListItem<UnityEngine.Bounds> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Bounds(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Color : SetListItem<UnityEngine.Color> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Color(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Rect : SetListItem<UnityEngine.Rect> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Rect(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_ContactPoint : SetListItem<UnityEngine.ContactPoint> { public FlowCanvas_Nodes_SetListItem_UnityEngine_ContactPoint(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_ContactPoint2D : SetListItem<UnityEngine.ContactPoint2D> { public FlowCanvas_Nodes_SetListItem_UnityEngine_ContactPoint2D(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Collision : SetListItem<UnityEngine.Collision> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Collision(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Collision2D : SetListItem<UnityEngine.Collision2D> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Collision2D(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_RaycastHit : SetListItem<UnityEngine.RaycastHit> { public FlowCanvas_Nodes_SetListItem_UnityEngine_RaycastHit(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_RaycastHit2D : SetListItem<UnityEngine.RaycastHit2D> { public FlowCanvas_Nodes_SetListItem_UnityEngine_RaycastHit2D(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_Space : SetListItem<UnityEngine.Space> { public FlowCanvas_Nodes_SetListItem_UnityEngine_Space(){} }
		class FlowCanvas_Nodes_SetListItem_UnityEngine_LayerMask : SetListItem<UnityEngine.LayerMask> { public FlowCanvas_Nodes_SetListItem_UnityEngine_LayerMask(){} }

		class FlowCanvas_Nodes_SetOtherVariable_System_Boolean: SetOtherVariable<System.Boolean> { public FlowCanvas_Nodes_SetOtherVariable_System_Boolean(){} }
		class FlowCanvas_Nodes_SetOtherVariable_System_Single: SetOtherVariable<System.Single> { public FlowCanvas_Nodes_SetOtherVariable_System_Single(){} }
		class FlowCanvas_Nodes_SetOtherVariable_System_Int32: SetOtherVariable<System.Int32> { public FlowCanvas_Nodes_SetOtherVariable_System_Int32(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Vector2: SetOtherVariable<UnityEngine.Vector2> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Vector2(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Vector3: SetOtherVariable<UnityEngine.Vector3> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Vector3(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Vector4: SetOtherVariable<UnityEngine.Vector4> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Vector4(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Quaternion: SetOtherVariable<UnityEngine.Quaternion> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Quaternion(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Keyframe: SetOtherVariable<UnityEngine.Keyframe> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Keyframe(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Bounds: SetOtherVariable<UnityEngine.Bounds> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Bounds(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Color: SetOtherVariable<UnityEngine.Color> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Color(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Rect: SetOtherVariable<UnityEngine.Rect> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Rect(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_ContactPoint: SetOtherVariable<UnityEngine.ContactPoint> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_ContactPoint(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_ContactPoint2D: SetOtherVariable<UnityEngine.ContactPoint2D> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_ContactPoint2D(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Collision: SetOtherVariable<UnityEngine.Collision> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Collision(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Collision2D: SetOtherVariable<UnityEngine.Collision2D> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Collision2D(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_RaycastHit: SetOtherVariable<UnityEngine.RaycastHit> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_RaycastHit(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_RaycastHit2D: SetOtherVariable<UnityEngine.RaycastHit2D> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_RaycastHit2D(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Space: SetOtherVariable<UnityEngine.Space> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_Space(){} }
		class FlowCanvas_Nodes_SetOtherVariable_UnityEngine_LayerMask: SetOtherVariable<UnityEngine.LayerMask> { public FlowCanvas_Nodes_SetOtherVariable_UnityEngine_LayerMask(){} }

		class FlowCanvas_Nodes_SetVariable_System_Boolean : SetVariable<System.Boolean> { public FlowCanvas_Nodes_SetVariable_System_Boolean(){} }
		class FlowCanvas_Nodes_SetVariable_System_Single : SetVariable<System.Single> { public FlowCanvas_Nodes_SetVariable_System_Single(){} }
		class FlowCanvas_Nodes_SetVariable_System_Int32 : SetVariable<System.Int32> { public FlowCanvas_Nodes_SetVariable_System_Int32(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Vector2 : SetVariable<UnityEngine.Vector2> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Vector2(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Vector3 : SetVariable<UnityEngine.Vector3> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Vector3(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Vector4 : SetVariable<UnityEngine.Vector4> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Vector4(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Quaternion : SetVariable<UnityEngine.Quaternion> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Quaternion(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Keyframe : SetVariable<UnityEngine.Keyframe> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Keyframe(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Bounds : SetVariable<UnityEngine.Bounds> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Bounds(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Color : SetVariable<UnityEngine.Color> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Color(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Rect : SetVariable<UnityEngine.Rect> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Rect(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_ContactPoint : SetVariable<UnityEngine.ContactPoint> { public FlowCanvas_Nodes_SetVariable_UnityEngine_ContactPoint(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_ContactPoint2D : SetVariable<UnityEngine.ContactPoint2D> { public FlowCanvas_Nodes_SetVariable_UnityEngine_ContactPoint2D(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Collision : SetVariable<UnityEngine.Collision> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Collision(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Collision2D : SetVariable<UnityEngine.Collision2D> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Collision2D(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_RaycastHit : SetVariable<UnityEngine.RaycastHit> { public FlowCanvas_Nodes_SetVariable_UnityEngine_RaycastHit(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_RaycastHit2D : SetVariable<UnityEngine.RaycastHit2D> { public FlowCanvas_Nodes_SetVariable_UnityEngine_RaycastHit2D(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_Space : SetVariable<UnityEngine.Space> { public FlowCanvas_Nodes_SetVariable_UnityEngine_Space(){} }
		class FlowCanvas_Nodes_SetVariable_UnityEngine_LayerMask : SetVariable<UnityEngine.LayerMask> { public FlowCanvas_Nodes_SetVariable_UnityEngine_LayerMask(){} }

		class FlowCanvas_Nodes_ShuffleList_System_Boolean : ShuffleList<System.Boolean> { public FlowCanvas_Nodes_ShuffleList_System_Boolean(){} }
		class FlowCanvas_Nodes_ShuffleList_System_Single : ShuffleList<System.Single> { public FlowCanvas_Nodes_ShuffleList_System_Single(){} }
		class FlowCanvas_Nodes_ShuffleList_System_Int32 : ShuffleList<System.Int32> { public FlowCanvas_Nodes_ShuffleList_System_Int32(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Vector2 : ShuffleList<UnityEngine.Vector2> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Vector2(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Vector3 : ShuffleList<UnityEngine.Vector3> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Vector3(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Vector4 : ShuffleList<UnityEngine.Vector4> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Vector4(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Quaternion : ShuffleList<UnityEngine.Quaternion> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Quaternion(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Keyframe : ShuffleList<UnityEngine.Keyframe> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Keyframe(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Bounds : ShuffleList<UnityEngine.Bounds> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Bounds(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Color : ShuffleList<UnityEngine.Color> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Color(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Rect : ShuffleList<UnityEngine.Rect> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Rect(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_ContactPoint : ShuffleList<UnityEngine.ContactPoint> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_ContactPoint(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_ContactPoint2D : ShuffleList<UnityEngine.ContactPoint2D> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_ContactPoint2D(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Collision : ShuffleList<UnityEngine.Collision> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Collision(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Collision2D : ShuffleList<UnityEngine.Collision2D> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Collision2D(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_RaycastHit : ShuffleList<UnityEngine.RaycastHit> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_RaycastHit(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_RaycastHit2D : ShuffleList<UnityEngine.RaycastHit2D> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_RaycastHit2D(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Space : ShuffleList<UnityEngine.Space> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_Space(){} }
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_LayerMask : ShuffleList<UnityEngine.LayerMask> { public FlowCanvas_Nodes_ShuffleList_UnityEngine_LayerMask(){} }

	}
}
