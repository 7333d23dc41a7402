using ExitGames.Client.Photon;
using FlowCanvas.Nodes;
using NodeCanvas.Framework;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace ParadoxNotion.Internal
{
    internal partial class AOTDummy2
    {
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
    }
}
