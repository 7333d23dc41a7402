using FlowCanvas.Nodes;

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
	}
}
