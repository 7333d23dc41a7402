using FlowCanvas.Nodes;
using System;
using UnityEngine;
using ExitGames.Client.Photon;
using NodeCanvas.Framework;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ParadoxNotion.Internal
{
	internal partial class AOTDummy2
	{
		private class FlowCanvas_Nodes_InsertListItem_UnityEngine_ContactPoint : InsertListItem<UnityEngine.ContactPoint>
		{
		}

		private class FlowCanvas_Nodes_InsertListItem_UnityEngine_ContactPoint2D : InsertListItem<UnityEngine.ContactPoint2D>
		{
		}

		private class FlowCanvas_Nodes_InsertListItem_UnityEngine_Collision : InsertListItem<UnityEngine.Collision>
		{
		}

		private class FlowCanvas_Nodes_InsertListItem_UnityEngine_Collision2D : InsertListItem<UnityEngine.Collision2D>
		{
		}

		private class FlowCanvas_Nodes_InsertListItem_UnityEngine_RaycastHit : InsertListItem<UnityEngine.RaycastHit>
		{
		}

		private class FlowCanvas_Nodes_InsertListItem_UnityEngine_RaycastHit2D : InsertListItem<UnityEngine.RaycastHit2D>
		{
		}

		private class FlowCanvas_Nodes_InsertListItem_UnityEngine_Space : InsertListItem<UnityEngine.Space>
		{
		}

		private class FlowCanvas_Nodes_InsertListItem_UnityEngine_LayerMask : InsertListItem<UnityEngine.LayerMask>
		{
		}

		private class FlowCanvas_Nodes_PickValue_System_Boolean : PickValue<bool>
		{
		}

		private class FlowCanvas_Nodes_PickValue_System_Single : PickValue<float>
		{
		}

		private class FlowCanvas_Nodes_PickValue_System_Int32 : PickValue<int>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Vector2 : PickValue<UnityEngine.Vector2>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Vector3 : PickValue<UnityEngine.Vector3>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Vector4 : PickValue<UnityEngine.Vector4>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Quaternion : PickValue<UnityEngine.Quaternion>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Keyframe : PickValue<UnityEngine.Keyframe>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Bounds : PickValue<UnityEngine.Bounds>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Color : PickValue<UnityEngine.Color>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Rect : PickValue<UnityEngine.Rect>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_ContactPoint : PickValue<UnityEngine.ContactPoint>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_ContactPoint2D : PickValue<UnityEngine.ContactPoint2D>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Collision : PickValue<UnityEngine.Collision>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Collision2D : PickValue<UnityEngine.Collision2D>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_RaycastHit : PickValue<UnityEngine.RaycastHit>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_RaycastHit2D : PickValue<UnityEngine.RaycastHit2D>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_Space : PickValue<UnityEngine.Space>
		{
		}

		private class FlowCanvas_Nodes_PickValue_UnityEngine_LayerMask : PickValue<UnityEngine.LayerMask>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_System_Boolean : ReadFlowParameter<bool>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_System_Single : ReadFlowParameter<float>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_System_Int32 : ReadFlowParameter<int>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Vector2 : ReadFlowParameter<UnityEngine.Vector2>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Vector3 : ReadFlowParameter<UnityEngine.Vector3>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Vector4 : ReadFlowParameter<UnityEngine.Vector4>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Quaternion : ReadFlowParameter<UnityEngine.Quaternion>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Keyframe : ReadFlowParameter<UnityEngine.Keyframe>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Bounds : ReadFlowParameter<UnityEngine.Bounds>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Color : ReadFlowParameter<UnityEngine.Color>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Rect : ReadFlowParameter<UnityEngine.Rect>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_ContactPoint : ReadFlowParameter<UnityEngine.ContactPoint>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_ContactPoint2D : ReadFlowParameter<UnityEngine.ContactPoint2D>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Collision : ReadFlowParameter<UnityEngine.Collision>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Collision2D : ReadFlowParameter<UnityEngine.Collision2D>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_RaycastHit : ReadFlowParameter<UnityEngine.RaycastHit>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_RaycastHit2D : ReadFlowParameter<UnityEngine.RaycastHit2D>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Space : ReadFlowParameter<UnityEngine.Space>
		{
		}

		private class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_LayerMask : ReadFlowParameter<UnityEngine.LayerMask>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_System_Boolean : RelayValueInput<bool>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_System_Single : RelayValueInput<float>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_System_Int32 : RelayValueInput<int>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Vector2 : RelayValueInput<UnityEngine.Vector2>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Vector3 : RelayValueInput<UnityEngine.Vector3>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Vector4 : RelayValueInput<UnityEngine.Vector4>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Quaternion : RelayValueInput<UnityEngine.Quaternion>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Keyframe : RelayValueInput<UnityEngine.Keyframe>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Bounds : RelayValueInput<UnityEngine.Bounds>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Color : RelayValueInput<UnityEngine.Color>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Rect : RelayValueInput<UnityEngine.Rect>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_ContactPoint : RelayValueInput<UnityEngine.ContactPoint>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_ContactPoint2D : RelayValueInput<UnityEngine.ContactPoint2D>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Collision : RelayValueInput<UnityEngine.Collision>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Collision2D : RelayValueInput<UnityEngine.Collision2D>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_RaycastHit : RelayValueInput<UnityEngine.RaycastHit>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_RaycastHit2D : RelayValueInput<UnityEngine.RaycastHit2D>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Space : RelayValueInput<UnityEngine.Space>
		{
		}

		private class FlowCanvas_Nodes_RelayValueInput_UnityEngine_LayerMask : RelayValueInput<UnityEngine.LayerMask>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_System_Boolean : RelayValueOutput<bool>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_System_Single : RelayValueOutput<float>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_System_Int32 : RelayValueOutput<int>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Vector2 : RelayValueOutput<UnityEngine.Vector2>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Vector3 : RelayValueOutput<UnityEngine.Vector3>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Vector4 : RelayValueOutput<UnityEngine.Vector4>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Quaternion : RelayValueOutput<UnityEngine.Quaternion>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Keyframe : RelayValueOutput<UnityEngine.Keyframe>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Bounds : RelayValueOutput<UnityEngine.Bounds>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Color : RelayValueOutput<UnityEngine.Color>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Rect : RelayValueOutput<UnityEngine.Rect>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_ContactPoint : RelayValueOutput<UnityEngine.ContactPoint>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_ContactPoint2D : RelayValueOutput<UnityEngine.ContactPoint2D>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Collision : RelayValueOutput<UnityEngine.Collision>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Collision2D : RelayValueOutput<UnityEngine.Collision2D>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_RaycastHit : RelayValueOutput<UnityEngine.RaycastHit>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_RaycastHit2D : RelayValueOutput<UnityEngine.RaycastHit2D>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Space : RelayValueOutput<UnityEngine.Space>
		{
		}

		private class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_LayerMask : RelayValueOutput<UnityEngine.LayerMask>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_System_Boolean : RemoveListItem<bool>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_System_Single : RemoveListItem<float>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_System_Int32 : RemoveListItem<int>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Vector2 : RemoveListItem<UnityEngine.Vector2>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Vector3 : RemoveListItem<UnityEngine.Vector3>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Vector4 : RemoveListItem<UnityEngine.Vector4>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Quaternion : RemoveListItem<UnityEngine.Quaternion>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Keyframe : RemoveListItem<UnityEngine.Keyframe>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Bounds : RemoveListItem<UnityEngine.Bounds>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Color : RemoveListItem<UnityEngine.Color>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Rect : RemoveListItem<UnityEngine.Rect>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_ContactPoint : RemoveListItem<UnityEngine.ContactPoint>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_ContactPoint2D : RemoveListItem<UnityEngine.ContactPoint2D>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Collision : RemoveListItem<UnityEngine.Collision>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Collision2D : RemoveListItem<UnityEngine.Collision2D>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_RaycastHit : RemoveListItem<UnityEngine.RaycastHit>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_RaycastHit2D : RemoveListItem<UnityEngine.RaycastHit2D>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Space : RemoveListItem<UnityEngine.Space>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItem_UnityEngine_LayerMask : RemoveListItem<UnityEngine.LayerMask>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_System_Boolean : RemoveListItemAt<bool>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_System_Single : RemoveListItemAt<float>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_System_Int32 : RemoveListItemAt<int>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Vector2 : RemoveListItemAt<UnityEngine.Vector2>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Vector3 : RemoveListItemAt<UnityEngine.Vector3>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Vector4 : RemoveListItemAt<UnityEngine.Vector4>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Quaternion : RemoveListItemAt<UnityEngine.Quaternion>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Keyframe : RemoveListItemAt<UnityEngine.Keyframe>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Bounds : RemoveListItemAt<UnityEngine.Bounds>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Color : RemoveListItemAt<UnityEngine.Color>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Rect : RemoveListItemAt<UnityEngine.Rect>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_ContactPoint : RemoveListItemAt<UnityEngine.ContactPoint>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_ContactPoint2D : RemoveListItemAt<UnityEngine.ContactPoint2D>
		{
		}

		private class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Collision : RemoveListItemAt<UnityEngine.Collision>
		{
		}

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

        #region System
        
        //FlowCanvas.Nodes.StaticCodeEvent`1
        class FlowCanvas_Nodes_StaticCodeEvent_System_Boolean : FlowCanvas.Nodes.StaticCodeEvent<bool>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_System_Single : FlowCanvas.Nodes.StaticCodeEvent<float>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_System_Int32 : FlowCanvas.Nodes.StaticCodeEvent<int>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Vector2 : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Vector2>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Vector3 : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Vector3>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Vector4 : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Vector4>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Quaternion : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Quaternion>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Keyframe : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Keyframe>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Bounds : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Bounds>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Color : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Color>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Rect : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Rect>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_ContactPoint : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.ContactPoint>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.ContactPoint2D>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Collision : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Collision>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Collision2D : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Collision2D>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_RaycastHit : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.RaycastHit>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.RaycastHit2D>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Space : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Space>
        {
            
        }
        
        class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_LayerMask : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.LayerMask>
        {
            
        }
        
        
        
        
        //FlowCanvas.Nodes.SwitchValue`1
        class FlowCanvas_Nodes_SwitchValue_System_Boolean : FlowCanvas.Nodes.SwitchValue<bool>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_System_Single : FlowCanvas.Nodes.SwitchValue<float>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_System_Int32 : FlowCanvas.Nodes.SwitchValue<int>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Vector2 : FlowCanvas.Nodes.SwitchValue<UnityEngine.Vector2>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Vector3 : FlowCanvas.Nodes.SwitchValue<UnityEngine.Vector3>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Vector4 : FlowCanvas.Nodes.SwitchValue<UnityEngine.Vector4>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Quaternion : FlowCanvas.Nodes.SwitchValue<UnityEngine.Quaternion>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Keyframe : FlowCanvas.Nodes.SwitchValue<UnityEngine.Keyframe>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Bounds : FlowCanvas.Nodes.SwitchValue<UnityEngine.Bounds>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Color : FlowCanvas.Nodes.SwitchValue<UnityEngine.Color>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Rect : FlowCanvas.Nodes.SwitchValue<UnityEngine.Rect>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_ContactPoint : FlowCanvas.Nodes.SwitchValue<UnityEngine.ContactPoint>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.SwitchValue<UnityEngine.ContactPoint2D>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Collision : FlowCanvas.Nodes.SwitchValue<UnityEngine.Collision>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Collision2D : FlowCanvas.Nodes.SwitchValue<UnityEngine.Collision2D>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_RaycastHit : FlowCanvas.Nodes.SwitchValue<UnityEngine.RaycastHit>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.SwitchValue<UnityEngine.RaycastHit2D>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_Space : FlowCanvas.Nodes.SwitchValue<UnityEngine.Space>
        {
            
        }
        
        class FlowCanvas_Nodes_SwitchValue_UnityEngine_LayerMask : FlowCanvas.Nodes.SwitchValue<UnityEngine.LayerMask>
        {
            
        }
        
        
        
        
        //FlowCanvas.Nodes.ToArray`1
        class FlowCanvas_Nodes_ToArray_System_Boolean : FlowCanvas.Nodes.ToArray<bool>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_System_Single : FlowCanvas.Nodes.ToArray<float>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_System_Int32 : FlowCanvas.Nodes.ToArray<int>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Vector2 : FlowCanvas.Nodes.ToArray<UnityEngine.Vector2>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Vector3 : FlowCanvas.Nodes.ToArray<UnityEngine.Vector3>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Vector4 : FlowCanvas.Nodes.ToArray<UnityEngine.Vector4>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Quaternion : FlowCanvas.Nodes.ToArray<UnityEngine.Quaternion>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Keyframe : FlowCanvas.Nodes.ToArray<UnityEngine.Keyframe>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Bounds : FlowCanvas.Nodes.ToArray<UnityEngine.Bounds>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Color : FlowCanvas.Nodes.ToArray<UnityEngine.Color>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Rect : FlowCanvas.Nodes.ToArray<UnityEngine.Rect>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_ContactPoint : FlowCanvas.Nodes.ToArray<UnityEngine.ContactPoint>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.ToArray<UnityEngine.ContactPoint2D>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Collision : FlowCanvas.Nodes.ToArray<UnityEngine.Collision>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Collision2D : FlowCanvas.Nodes.ToArray<UnityEngine.Collision2D>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_RaycastHit : FlowCanvas.Nodes.ToArray<UnityEngine.RaycastHit>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.ToArray<UnityEngine.RaycastHit2D>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_Space : FlowCanvas.Nodes.ToArray<UnityEngine.Space>
        {
            
        }
        
        class FlowCanvas_Nodes_ToArray_UnityEngine_LayerMask : FlowCanvas.Nodes.ToArray<UnityEngine.LayerMask>
        {
            
        }
        
        
        
        
        //FlowCanvas.Nodes.ToList`1
        class FlowCanvas_Nodes_ToList_System_Boolean : FlowCanvas.Nodes.ToList<bool>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_System_Single : FlowCanvas.Nodes.ToList<float>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_System_Int32 : FlowCanvas.Nodes.ToList<int>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Vector2 : FlowCanvas.Nodes.ToList<UnityEngine.Vector2>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Vector3 : FlowCanvas.Nodes.ToList<UnityEngine.Vector3>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Vector4 : FlowCanvas.Nodes.ToList<UnityEngine.Vector4>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Quaternion : FlowCanvas.Nodes.ToList<UnityEngine.Quaternion>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Keyframe : FlowCanvas.Nodes.ToList<UnityEngine.Keyframe>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Bounds : FlowCanvas.Nodes.ToList<UnityEngine.Bounds>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Color : FlowCanvas.Nodes.ToList<UnityEngine.Color>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Rect : FlowCanvas.Nodes.ToList<UnityEngine.Rect>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_ContactPoint : FlowCanvas.Nodes.ToList<UnityEngine.ContactPoint>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.ToList<UnityEngine.ContactPoint2D>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Collision : FlowCanvas.Nodes.ToList<UnityEngine.Collision>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Collision2D : FlowCanvas.Nodes.ToList<UnityEngine.Collision2D>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_RaycastHit : FlowCanvas.Nodes.ToList<UnityEngine.RaycastHit>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.ToList<UnityEngine.RaycastHit2D>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_Space : FlowCanvas.Nodes.ToList<UnityEngine.Space>
        {
            
        }
        
        class FlowCanvas_Nodes_ToList_UnityEngine_LayerMask : FlowCanvas.Nodes.ToList<UnityEngine.LayerMask>
        {
            
        }
        
        
        
        
        //FlowCanvas.Nodes.WriteFlowParameter`1
        class FlowCanvas_Nodes_WriteFlowParameter_System_Boolean : FlowCanvas.Nodes.WriteFlowParameter<bool>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_System_Single : FlowCanvas.Nodes.WriteFlowParameter<float>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_System_Int32 : FlowCanvas.Nodes.WriteFlowParameter<int>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Vector2 : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Vector2>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Vector3 : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Vector3>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Vector4 : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Vector4>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Quaternion : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Quaternion>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Keyframe : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Keyframe>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Bounds : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Bounds>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Color : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Color>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Rect : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Rect>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_ContactPoint : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.ContactPoint>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.ContactPoint2D>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Collision : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Collision>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Collision2D : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Collision2D>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_RaycastHit : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.RaycastHit>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.RaycastHit2D>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Space : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Space>
        {
            
        }
        
        class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_LayerMask : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.LayerMask>
        {
            
        }
        
        
        
        
        //NodeCanvas.Framework.BBParameter`1
        class NodeCanvas_Framework_BBParameter_System_Boolean : NodeCanvas.Framework.BBParameter<bool>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_System_Single : NodeCanvas.Framework.BBParameter<float>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_System_Int32 : NodeCanvas.Framework.BBParameter<int>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Vector2 : NodeCanvas.Framework.BBParameter<UnityEngine.Vector2>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Vector3 : NodeCanvas.Framework.BBParameter<UnityEngine.Vector3>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Vector4 : NodeCanvas.Framework.BBParameter<UnityEngine.Vector4>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Quaternion : NodeCanvas.Framework.BBParameter<UnityEngine.Quaternion>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Keyframe : NodeCanvas.Framework.BBParameter<UnityEngine.Keyframe>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Bounds : NodeCanvas.Framework.BBParameter<UnityEngine.Bounds>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Color : NodeCanvas.Framework.BBParameter<UnityEngine.Color>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Rect : NodeCanvas.Framework.BBParameter<UnityEngine.Rect>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_ContactPoint : NodeCanvas.Framework.BBParameter<UnityEngine.ContactPoint>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_ContactPoint2D : NodeCanvas.Framework.BBParameter<UnityEngine.ContactPoint2D>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Collision : NodeCanvas.Framework.BBParameter<UnityEngine.Collision>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Collision2D : NodeCanvas.Framework.BBParameter<UnityEngine.Collision2D>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_RaycastHit : NodeCanvas.Framework.BBParameter<UnityEngine.RaycastHit>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_RaycastHit2D : NodeCanvas.Framework.BBParameter<UnityEngine.RaycastHit2D>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_Space : NodeCanvas.Framework.BBParameter<UnityEngine.Space>
        {
            
        }
        
        class NodeCanvas_Framework_BBParameter_UnityEngine_LayerMask : NodeCanvas.Framework.BBParameter<UnityEngine.LayerMask>
        {
            
        }
        
        
        
        
        //NodeCanvas.Framework.Variable`1
        class NodeCanvas_Framework_Variable_System_Boolean : NodeCanvas.Framework.Variable<bool>
        {
            
        }
        
        class NodeCanvas_Framework_Variable_System_Single : NodeCanvas.Framework.Variable<float>
        {
            
        }
        
        class NodeCanvas_Framework_Variable_System_Int32 : NodeCanvas.Framework.Variable<int>
        {
            
        }
        
        class NodeCanvas_Framework_Variable_UnityEngine_Vector2 : NodeCanvas.Framework.Variable<UnityEngine.Vector2>
        {
            
        }
        
        class NodeCanvas_Framework_Variable_UnityEngine_Vector3 : NodeCanvas.Framework.Variable<UnityEngine.Vector3>
        {
            
        }
        
        class NodeCanvas_Framework_Variable_UnityEngine_Vector4 : NodeCanvas.Framework.Variable<UnityEngine.Vector4>
        {
            
        }
        
        class NodeCanvas_Framework_Variable_UnityEngine_Quaternion : NodeCanvas.Framework.Variable<UnityEngine.Quaternion>
        {
            
        }
        
        class NodeCanvas_Framework_Variable_UnityEngine_Keyframe : NodeCanvas.Framework.Variable<UnityEngine.Keyframe>
        {
            
        }
        
        class NodeCanvas_Framework_Variable_UnityEngine_Bounds : NodeCanvas.Framework.Variable<UnityEngine.Bounds>
        {
            
        }
        #endregion

/*
 * Forces the ahead-of-time compiler to emit concrete forms of several generic framework types. It
 * does this by declaring one empty private subclass per type argument, because a derived class
 * records its closed base type in metadata. None of the stubs is ever constructed or referenced in
 * this file; their only effect happens at build time, when the compiler and the native code
 * generator read the class hierarchy. Each block closes one generic base over the same ordered run
 * of type arguments, so the blocks line up row by row. Nothing here runs, holds state or needs a
 * call order.
 */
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

/*
 * Closes several generic NodeCanvas task actions over fixed type arguments so that an
 * ahead-of-time build has native code for each closed type. It does this by declaring one empty
 * nested subclass for each pair of base and argument, for example
 * PickListElement<UnityEngine.Vector3>. Nothing instantiates or references these subclasses.
 * Declaring them is enough to make the compiler record each closed base type. They share no state
 * and need no call order. Entries are grouped by base type, and every group keeps the same
 * relative order of type arguments.
 */
    /// <summary>
    /// AOT/Reflection/IL2CPP Generic cleanup.
    /// <para>This is the Dummy2 version containing generic types in NodeCanvas. Useful only for IL2CPP builds.</para>
    /// </summary>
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

/*
 * Closes a set of generic NodeCanvas task types over fixed type arguments by declaring one empty
 * nested subclass for each pairing, so each closed base type, such as
 * SetVariable<UnityEngine.Vector3>, is named in compiled code rather than only formed at run time.
 * The subclasses add no members and no behaviour; every field and method comes from the closed
 * base. They are grouped by task family, and within a family the type arguments follow one fixed
 * order, from System.Boolean through UnityEngine.LayerMask. Nothing here runs or shares state; the
 * declarations only have to compile.
 */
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
