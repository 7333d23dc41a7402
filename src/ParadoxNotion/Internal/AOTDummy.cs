/*
 * Makes the ahead-of-time compiler emit a fixed set of closed generic FlowCanvas and NodeCanvas
 * constructs by naming them in code, using two techniques. Private methods spell out generic
 * method calls with explicit type arguments, and nested classes derive from closed generic or
 * concrete node types with constructors that chain to the base. The field o supplies every
 * argument as a typed null cast, so no real values or objects are needed for the calls to compile.
 * Each generic section repeats one shared list of type arguments, from bool through LayerMask, so
 * a type a graph uses must appear in every section that applies to it.
 */
namespace ParadoxNotion.Internal
{
	using FlowCanvas;
	using NodeCanvas.Framework;
	using FlowCanvas.Nodes;
	using System;
	using UnityEngine;
	using ParadoxNotion.Design;
	using NodeCanvas.Tasks.Conditions;
	using NodeCanvas.BehaviourTrees;
	using NodeCanvas.Tasks.Actions;
	using NodeCanvas.DialogueTrees;
	using ParadoxNotion;
	using ParadoxNotion.Serialization;
	using ParadoxNotion.Serialization.FullSerializer;

	// This class is never used at runtime.
	// It declares generic instantiations only so that a static AOT code
	// generator believes they are used and compiles them.

	internal partial class AOTDummy
	{
		/// <summary>
		/// Never assigned, so it holds null. Every argument below is a cast of this one field,
		/// which gives each parameter an exact static type such as string or
		/// ValueHandler&lt;float&gt;. That typing lets the compiler bind each call to the intended
		/// AddValueInput, AddValueOutput, GetVariable or GetValue overload without building any
		/// value.
		/// </summary>
		object o;

		/// <summary>
		/// Has an empty body, so it names no instantiations. The closed ValueHandler&lt;T&gt; types
		/// are named instead by the casts in the AddValueOutput method below.
		/// </summary>
		void FlowCanvas_ValueHandler_Delegate () { }

		/// <summary>
		/// Each line calls AddValueInput with one explicit type argument and two string-typed
		/// arguments, so the compiled output holds one instantiation per listed type. Value-type
		/// arguments such as Vector3 or RaycastHit cannot share one compiled body the way reference
		/// types can, so each needs its own line. The receiver is a null cast to FlowNode because
		/// only the static binding matters here, not a live node.
		/// </summary>
		void FlowCanvas_FlowNode_AddValueInput_1 ()
		{
			((FlowNode)null).AddValueInput<bool>((string)o, (string)o);
			((FlowNode)null).AddValueInput<float>((string)o, (string)o);
			((FlowNode)null).AddValueInput<int>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Vector2>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Vector3>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Vector4>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Quaternion>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Keyframe>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Bounds>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Color>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Rect>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.ContactPoint>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.ContactPoint2D>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Collision>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Collision2D>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.RaycastHit>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.RaycastHit2D>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.Space>((string)o, (string)o);
			((FlowNode)null).AddValueInput<UnityEngine.LayerMask>((string)o, (string)o);
		}

		/// <summary>
		/// Repeats the input list with AddValueOutput, whose three arguments are typed string,
		/// ValueHandler&lt;T&gt; and string for the same T. Each line therefore names both the
		/// method instantiation and the matching closed ValueHandler type. The type set matches the
		/// AddValueInput list line for line; a type added to only one of the two lists would be
		/// covered for one port direction only.
		/// </summary>
		void FlowCanvas_FlowNode_AddValueOutput_2 ()
		{
			((FlowNode)null).AddValueOutput<bool>((string)o, (ValueHandler<bool>)o, (string)o);
			((FlowNode)null).AddValueOutput<float>((string)o, (ValueHandler<float>)o, (string)o);
			((FlowNode)null).AddValueOutput<int>((string)o, (ValueHandler<int>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Vector2>((string)o, (ValueHandler<UnityEngine.Vector2>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Vector3>((string)o, (ValueHandler<UnityEngine.Vector3>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Vector4>((string)o, (ValueHandler<UnityEngine.Vector4>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Quaternion>((string)o, (ValueHandler<UnityEngine.Quaternion>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Keyframe>((string)o, (ValueHandler<UnityEngine.Keyframe>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Bounds>((string)o, (ValueHandler<UnityEngine.Bounds>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Color>((string)o, (ValueHandler<UnityEngine.Color>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Rect>((string)o, (ValueHandler<UnityEngine.Rect>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.ContactPoint>((string)o, (ValueHandler<UnityEngine.ContactPoint>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.ContactPoint2D>((string)o, (ValueHandler<UnityEngine.ContactPoint2D>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Collision>((string)o, (ValueHandler<UnityEngine.Collision>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Collision2D>((string)o, (ValueHandler<UnityEngine.Collision2D>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.RaycastHit>((string)o, (ValueHandler<UnityEngine.RaycastHit>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.RaycastHit2D>((string)o, (ValueHandler<UnityEngine.RaycastHit2D>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.Space>((string)o, (ValueHandler<UnityEngine.Space>)o, (string)o);
			((FlowNode)null).AddValueOutput<UnityEngine.LayerMask>((string)o, (ValueHandler<UnityEngine.LayerMask>)o, (string)o);
		}

		/// <summary>
		/// Names GetVariable&lt;T&gt; for each listed type, with one string-typed argument. The
		/// null cast to IBlackboard binds each call to the interface's generic method, with the
		/// type argument given explicitly rather than inferred.
		/// </summary>
		void NodeCanvas_Framework_IBlackboard_GetVariable_1 ()
		{
			((IBlackboard)null).GetVariable<bool>((string)o);
			((IBlackboard)null).GetVariable<float>((string)o);
			((IBlackboard)null).GetVariable<int>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Vector2>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Vector3>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Vector4>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Quaternion>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Keyframe>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Bounds>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Color>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Rect>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.ContactPoint>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.ContactPoint2D>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Collision>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Collision2D>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.RaycastHit>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.RaycastHit2D>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.Space>((string)o);
			((IBlackboard)null).GetVariable<UnityEngine.LayerMask>((string)o);
		}

		/// <summary>
		/// Uses the same type list, in the same order, for GetValue&lt;T&gt;, the second blackboard
		/// method here that takes a single string argument. Each blackboard method needs its own
		/// list, because naming GetVariable&lt;float&gt; does not name GetValue&lt;float&gt;.
		/// </summary>
		void NodeCanvas_Framework_IBlackboard_GetValue_2 ()
		{
			((IBlackboard)null).GetValue<bool>((string)o);
			((IBlackboard)null).GetValue<float>((string)o);
			((IBlackboard)null).GetValue<int>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Vector2>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Vector3>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Vector4>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Quaternion>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Keyframe>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Bounds>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Color>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Rect>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.ContactPoint>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.ContactPoint2D>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Collision>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Collision2D>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.RaycastHit>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.RaycastHit2D>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.Space>((string)o);
			((IBlackboard)null).GetValue<UnityEngine.LayerMask>((string)o);
		}

		/// <summary>
		/// Has an empty body and so contributes no instantiations.
		/// </summary>
		void CustomSpoof ()
		{
		}

		/// <summary>
		/// Deriving from each concrete node class through a public constructor that chains to
		/// base() keeps that node type and its parameterless constructor referenced from compiled
		/// code. Nothing in this file creates these nested classes; only their declarations matter.
		/// The nested names end in a running number from 1 to 13, and names must be unique within
		/// the enclosing class, so a new node entry takes the next unused number.
		/// </summary>
		class FlowCanvas_Nodes_1 : FlowCanvas.Nodes.GetEntityHealthNode {
			public FlowCanvas_Nodes_1() : base() { }
		}
		class FlowCanvas_Nodes_2 : FlowCanvas.Nodes.GetEntityPositionNode {
			public FlowCanvas_Nodes_2() : base() { }
		}
		class FlowCanvas_Nodes_3 : FlowCanvas.Nodes.GetEntityTeamNode {
			public FlowCanvas_Nodes_3() : base() { }
		}
		class FlowCanvas_Nodes_4 : FlowCanvas.Nodes.PlaySFXOnEntity {
			public FlowCanvas_Nodes_4() : base() { }
		}
		class FlowCanvas_Nodes_5 : FlowCanvas.Nodes.PlayVFXOnEntity {
			public FlowCanvas_Nodes_5() : base() { }
		}
		class FlowCanvas_Nodes_6 : FlowCanvas.Nodes.RewardResourceCostNode {
			public FlowCanvas_Nodes_6() : base() { }
		}
		class FlowCanvas_Nodes_7 : FlowCanvas.Nodes.ShootProjectileNode {
			public FlowCanvas_Nodes_7() : base() { }
		}
		class FlowCanvas_Nodes_8 : FlowCanvas.Nodes.SpawnCharacterNode {
			public FlowCanvas_Nodes_8() : base() { }
		}
		/// <summary>
		/// The three event-node entries follow the same base()-chaining pattern as the entity nodes
		/// above. Each base name must match the declared node class exactly, or the file will not
		/// compile.
		/// </summary>
		class FlowCanvas_Nodes_9 : FlowCanvas.Nodes.OnEntityDamagedEventNode {
			public FlowCanvas_Nodes_9() : base() { }
		}
		class FlowCanvas_Nodes_10 : FlowCanvas.Nodes.OnEntityDiedEventNode {
			public FlowCanvas_Nodes_10() : base() { }
		}
		class FlowCanvas_Nodes_11 : FlowCanvas.Nodes.OnShootProjectileRequestedEventNode {
			public FlowCanvas_Nodes_11() : base() { }
		}
		/// <summary>
		/// FloatValueNode and GetRandomPosition close the numbered node list at 13, so the next
		/// added node entry would be numbered 14.
		/// </summary>
		class FlowCanvas_Nodes_12 : FlowCanvas.Nodes.FloatValueNode {
			public FlowCanvas_Nodes_12() : base() { }
		}
		class FlowCanvas_Nodes_13 : FlowCanvas.Nodes.GetRandomPosition {
			public FlowCanvas_Nodes_13() : base() { }
		}

		/// <summary>
		/// BinderConnection&lt;T&gt; is closed over the same nineteen types as the port methods. A
		/// subclass with a base() call makes the compiler emit the closed generic class and its
		/// constructor, which is how a generic class instantiation is named when no generic method
		/// call in this file produces it.
		/// </summary>
		class FlowCanvas_BinderConnection_System_Boolean : BinderConnection<System.Boolean> {
			public FlowCanvas_BinderConnection_System_Boolean() : base() { }
		}
		class FlowCanvas_BinderConnection_System_Single : BinderConnection<System.Single> {
			public FlowCanvas_BinderConnection_System_Single() : base() { }
		}
		class FlowCanvas_BinderConnection_System_Int32 : BinderConnection<System.Int32> {
			public FlowCanvas_BinderConnection_System_Int32() : base() { }
		}
		/// <summary>
		/// The nested class names spell out namespace and type argument with underscores. This
		/// keeps them unique across the BinderConnection, ValueInput, ValueOutput, AddListItem and
		/// Cache sections, which share type arguments.
		/// </summary>
		class FlowCanvas_BinderConnection_UnityEngine_Vector2 : BinderConnection<UnityEngine.Vector2> {
			public FlowCanvas_BinderConnection_UnityEngine_Vector2() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_Vector3 : BinderConnection<UnityEngine.Vector3> {
			public FlowCanvas_BinderConnection_UnityEngine_Vector3() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_Vector4 : BinderConnection<UnityEngine.Vector4> {
			public FlowCanvas_BinderConnection_UnityEngine_Vector4() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_Quaternion : BinderConnection<UnityEngine.Quaternion> {
			public FlowCanvas_BinderConnection_UnityEngine_Quaternion() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_Keyframe : BinderConnection<UnityEngine.Keyframe> {
			public FlowCanvas_BinderConnection_UnityEngine_Keyframe() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_Bounds : BinderConnection<UnityEngine.Bounds> {
			public FlowCanvas_BinderConnection_UnityEngine_Bounds() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_Color : BinderConnection<UnityEngine.Color> {
			public FlowCanvas_BinderConnection_UnityEngine_Color() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_Rect : BinderConnection<UnityEngine.Rect> {
			public FlowCanvas_BinderConnection_UnityEngine_Rect() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_ContactPoint : BinderConnection<UnityEngine.ContactPoint> {
			public FlowCanvas_BinderConnection_UnityEngine_ContactPoint() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_ContactPoint2D : BinderConnection<UnityEngine.ContactPoint2D> {
			public FlowCanvas_BinderConnection_UnityEngine_ContactPoint2D() : base() { }
		}
		/// <summary>
		/// Collision and Collision2D are classes rather than structs. Apart from bool, float, int
		/// and the Space enum, every other type in the list is a Unity struct.
		/// </summary>
		class FlowCanvas_BinderConnection_UnityEngine_Collision : BinderConnection<UnityEngine.Collision> {
			public FlowCanvas_BinderConnection_UnityEngine_Collision() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_Collision2D : BinderConnection<UnityEngine.Collision2D> {
			public FlowCanvas_BinderConnection_UnityEngine_Collision2D() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_RaycastHit : BinderConnection<UnityEngine.RaycastHit> {
			public FlowCanvas_BinderConnection_UnityEngine_RaycastHit() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_RaycastHit2D : BinderConnection<UnityEngine.RaycastHit2D> {
			public FlowCanvas_BinderConnection_UnityEngine_RaycastHit2D() : base() { }
		}
		/// <summary>
		/// Space is an enum, and as a generic argument it is a value type distinct from its
		/// underlying int. BinderConnection&lt;Space&gt; is therefore a separate instantiation from
		/// BinderConnection&lt;Int32&gt; and needs its own line, even though Int32 is listed.
		/// </summary>
		class FlowCanvas_BinderConnection_UnityEngine_Space : BinderConnection<UnityEngine.Space> {
			public FlowCanvas_BinderConnection_UnityEngine_Space() : base() { }
		}
		class FlowCanvas_BinderConnection_UnityEngine_LayerMask : BinderConnection<UnityEngine.LayerMask> {
			public FlowCanvas_BinderConnection_UnityEngine_LayerMask() : base() { }
		}

		/// <summary>
		/// The ValueInput&lt;T&gt; subclasses match the AddValueInput type list one for one.
		/// Listing the class as well as the method names both the closed generic type and its
		/// constructor, which the method instantiation alone does not name.
		/// </summary>
		class FlowCanvas_ValueInput_System_Boolean : ValueInput<System.Boolean> {
			public FlowCanvas_ValueInput_System_Boolean() : base() { }
		}
		class FlowCanvas_ValueInput_System_Single : ValueInput<System.Single> {
			public FlowCanvas_ValueInput_System_Single() : base() { }
		}
		class FlowCanvas_ValueInput_System_Int32 : ValueInput<System.Int32> {
			public FlowCanvas_ValueInput_System_Int32() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Vector2 : ValueInput<UnityEngine.Vector2> {
			public FlowCanvas_ValueInput_UnityEngine_Vector2() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Vector3 : ValueInput<UnityEngine.Vector3> {
			public FlowCanvas_ValueInput_UnityEngine_Vector3() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Vector4 : ValueInput<UnityEngine.Vector4> {
			public FlowCanvas_ValueInput_UnityEngine_Vector4() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Quaternion : ValueInput<UnityEngine.Quaternion> {
			public FlowCanvas_ValueInput_UnityEngine_Quaternion() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Keyframe : ValueInput<UnityEngine.Keyframe> {
			public FlowCanvas_ValueInput_UnityEngine_Keyframe() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Bounds : ValueInput<UnityEngine.Bounds> {
			public FlowCanvas_ValueInput_UnityEngine_Bounds() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Color : ValueInput<UnityEngine.Color> {
			/// <summary>
			/// Color sits tenth in every full list. Keeping the same order in each section lets a
			/// missing or extra type be spotted by comparing the sections side by side.
			/// </summary>
			public FlowCanvas_ValueInput_UnityEngine_Color() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Rect : ValueInput<UnityEngine.Rect> {
			public FlowCanvas_ValueInput_UnityEngine_Rect() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_ContactPoint : ValueInput<UnityEngine.ContactPoint> {
			public FlowCanvas_ValueInput_UnityEngine_ContactPoint() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_ContactPoint2D : ValueInput<UnityEngine.ContactPoint2D> {
			public FlowCanvas_ValueInput_UnityEngine_ContactPoint2D() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Collision : ValueInput<UnityEngine.Collision> {
			public FlowCanvas_ValueInput_UnityEngine_Collision() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Collision2D : ValueInput<UnityEngine.Collision2D> {
			public FlowCanvas_ValueInput_UnityEngine_Collision2D() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_RaycastHit : ValueInput<UnityEngine.RaycastHit> {
			public FlowCanvas_ValueInput_UnityEngine_RaycastHit() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_RaycastHit2D : ValueInput<UnityEngine.RaycastHit2D> {
			public FlowCanvas_ValueInput_UnityEngine_RaycastHit2D() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_Space : ValueInput<UnityEngine.Space> {
			public FlowCanvas_ValueInput_UnityEngine_Space() : base() { }
		}
		class FlowCanvas_ValueInput_UnityEngine_LayerMask : ValueInput<UnityEngine.LayerMask> {
			public FlowCanvas_ValueInput_UnityEngine_LayerMask() : base() { }
		}

		/// <summary>
		/// The ValueOutput&lt;T&gt; subclasses follow the same nineteen types, in the same order,
		/// as AddValueOutput and its ValueHandler casts. Each output type is thus named through the
		/// method, the handler delegate type and the port class.
		/// </summary>
		class FlowCanvas_ValueOutput_System_Boolean : ValueOutput<System.Boolean> {
			public FlowCanvas_ValueOutput_System_Boolean() : base() { }
		}
		class FlowCanvas_ValueOutput_System_Single : ValueOutput<System.Single> {
			public FlowCanvas_ValueOutput_System_Single() : base() { }
		}
		class FlowCanvas_ValueOutput_System_Int32 : ValueOutput<System.Int32> {
			public FlowCanvas_ValueOutput_System_Int32() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Vector2 : ValueOutput<UnityEngine.Vector2> {
			public FlowCanvas_ValueOutput_UnityEngine_Vector2() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Vector3 : ValueOutput<UnityEngine.Vector3> {
			public FlowCanvas_ValueOutput_UnityEngine_Vector3() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Vector4 : ValueOutput<UnityEngine.Vector4> {
			public FlowCanvas_ValueOutput_UnityEngine_Vector4() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Quaternion : ValueOutput<UnityEngine.Quaternion> {
			public FlowCanvas_ValueOutput_UnityEngine_Quaternion() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Keyframe : ValueOutput<UnityEngine.Keyframe> {
			public FlowCanvas_ValueOutput_UnityEngine_Keyframe() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Bounds : ValueOutput<UnityEngine.Bounds> {
			public FlowCanvas_ValueOutput_UnityEngine_Bounds() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Color : ValueOutput<UnityEngine.Color> {
			public FlowCanvas_ValueOutput_UnityEngine_Color() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Rect : ValueOutput<UnityEngine.Rect> {
			public FlowCanvas_ValueOutput_UnityEngine_Rect() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_ContactPoint : ValueOutput<UnityEngine.ContactPoint> {
			public FlowCanvas_ValueOutput_UnityEngine_ContactPoint() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_ContactPoint2D : ValueOutput<UnityEngine.ContactPoint2D> {
			public FlowCanvas_ValueOutput_UnityEngine_ContactPoint2D() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Collision : ValueOutput<UnityEngine.Collision> {
			public FlowCanvas_ValueOutput_UnityEngine_Collision() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Collision2D : ValueOutput<UnityEngine.Collision2D> {
			public FlowCanvas_ValueOutput_UnityEngine_Collision2D() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_RaycastHit : ValueOutput<UnityEngine.RaycastHit> {
			public FlowCanvas_ValueOutput_UnityEngine_RaycastHit() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_RaycastHit2D : ValueOutput<UnityEngine.RaycastHit2D> {
			public FlowCanvas_ValueOutput_UnityEngine_RaycastHit2D() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_Space : ValueOutput<UnityEngine.Space> {
			public FlowCanvas_ValueOutput_UnityEngine_Space() : base() { }
		}
		class FlowCanvas_ValueOutput_UnityEngine_LayerMask : ValueOutput<UnityEngine.LayerMask> {
			public FlowCanvas_ValueOutput_UnityEngine_LayerMask() : base() { }
		}

		/// <summary>
		/// AddListItem&lt;T&gt; is a generic node class, so unlike the fixed node types near the
		/// top it needs one subclass per element type. It repeats the nineteen port types, so an
		/// AddListItem over any other element type has no instantiation named here.
		/// </summary>
		class FlowCanvas_Nodes_AddListItem_System_Boolean : FlowCanvas.Nodes.AddListItem<System.Boolean> {
			public FlowCanvas_Nodes_AddListItem_System_Boolean() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_System_Single : FlowCanvas.Nodes.AddListItem<System.Single> {
			public FlowCanvas_Nodes_AddListItem_System_Single() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_System_Int32 : FlowCanvas.Nodes.AddListItem<System.Int32> {
			public FlowCanvas_Nodes_AddListItem_System_Int32() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Vector2 : FlowCanvas.Nodes.AddListItem<UnityEngine.Vector2> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Vector2() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Vector3 : FlowCanvas.Nodes.AddListItem<UnityEngine.Vector3> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Vector3() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Vector4 : FlowCanvas.Nodes.AddListItem<UnityEngine.Vector4> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Vector4() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Quaternion : FlowCanvas.Nodes.AddListItem<UnityEngine.Quaternion> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Quaternion() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Keyframe : FlowCanvas.Nodes.AddListItem<UnityEngine.Keyframe> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Keyframe() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Bounds : FlowCanvas.Nodes.AddListItem<UnityEngine.Bounds> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Bounds() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Color : FlowCanvas.Nodes.AddListItem<UnityEngine.Color> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Color() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Rect : FlowCanvas.Nodes.AddListItem<UnityEngine.Rect> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Rect() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_ContactPoint : FlowCanvas.Nodes.AddListItem<UnityEngine.ContactPoint> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_ContactPoint() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.AddListItem<UnityEngine.ContactPoint2D> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_ContactPoint2D() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Collision : FlowCanvas.Nodes.AddListItem<UnityEngine.Collision> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Collision() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Collision2D : FlowCanvas.Nodes.AddListItem<UnityEngine.Collision2D> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Collision2D() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_RaycastHit : FlowCanvas.Nodes.AddListItem<UnityEngine.RaycastHit> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_RaycastHit() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.AddListItem<UnityEngine.RaycastHit2D> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_RaycastHit2D() : base() { }
		}
		class FlowCanvas_Nodes_AddListItem_UnityEngine_Space : FlowCanvas.Nodes.AddListItem<UnityEngine.Space> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_Space() : base() { }
		}
		/// <summary>
		/// LayerMask ends every complete type list, so a new type appended after it in each section
		/// keeps all the sections aligned.
		/// </summary>
		class FlowCanvas_Nodes_AddListItem_UnityEngine_LayerMask : FlowCanvas.Nodes.AddListItem<UnityEngine.LayerMask> {
			public FlowCanvas_Nodes_AddListItem_UnityEngine_LayerMask() : base() { }
		}

		/// <summary>
		/// Cache&lt;T&gt; is closed over bool, float, int, Vector2, Vector3 and Vector4, the first
		/// six types of the shared list. The remaining thirteen types have no Cache subclass in
		/// this file.
		/// </summary>
		class FlowCanvas_Nodes_Cache_System_Boolean : FlowCanvas.Nodes.Cache<System.Boolean> {
			public FlowCanvas_Nodes_Cache_System_Boolean() : base() { }
		}
		class FlowCanvas_Nodes_Cache_System_Single : FlowCanvas.Nodes.Cache<System.Single> {
			public FlowCanvas_Nodes_Cache_System_Single() : base() { }
		}
		class FlowCanvas_Nodes_Cache_System_Int32 : FlowCanvas.Nodes.Cache<System.Int32> {
			public FlowCanvas_Nodes_Cache_System_Int32() : base() { }
		}
		class FlowCanvas_Nodes_Cache_UnityEngine_Vector2 : FlowCanvas.Nodes.Cache<UnityEngine.Vector2> {
			public FlowCanvas_Nodes_Cache_UnityEngine_Vector2() : base() { }
		}
		class FlowCanvas_Nodes_Cache_UnityEngine_Vector3 : FlowCanvas.Nodes.Cache<UnityEngine.Vector3> {
			public FlowCanvas_Nodes_Cache_UnityEngine_Vector3() : base() { }
		}
		class FlowCanvas_Nodes_Cache_UnityEngine_Vector4 : FlowCanvas.Nodes.Cache<UnityEngine.Vector4> {
			/// <summary>
			/// As in every nested class above, the constructor is public and only calls base(). It
			/// adds no logic of its own; its only effect is to name the base constructor for this
			/// closed type.
			/// </summary>
			public FlowCanvas_Nodes_Cache_UnityEngine_Vector4() : base() { }
		}

        class FlowCanvas_Nodes_Cache_UnityEngine_Quaternion : Cache<UnityEngine.Quaternion> { } class FlowCanvas_Nodes_Cache_UnityEngine_Keyframe : Cache<UnityEngine.Keyframe> { } class FlowCanvas_Nodes_Cache_UnityEngine_Bounds : Cache<UnityEngine.Bounds> { } class FlowCanvas_Nodes_Cache_UnityEngine_Color : Cache<UnityEngine.Color> { } class FlowCanvas_Nodes_Cache_UnityEngine_Rect : Cache<UnityEngine.Rect> { } class FlowCanvas_Nodes_Cache_UnityEngine_ContactPoint : Cache<UnityEngine.ContactPoint> { } class FlowCanvas_Nodes_Cache_UnityEngine_ContactPoint2D : Cache<UnityEngine.ContactPoint2D> { } class FlowCanvas_Nodes_Cache_UnityEngine_Collision : Cache<UnityEngine.Collision> { } class FlowCanvas_Nodes_Cache_UnityEngine_Collision2D : Cache<UnityEngine.Collision2D> { } class FlowCanvas_Nodes_Cache_UnityEngine_RaycastHit : Cache<UnityEngine.RaycastHit> { } class FlowCanvas_Nodes_Cache_UnityEngine_RaycastHit2D : Cache<UnityEngine.RaycastHit2D> { } class FlowCanvas_Nodes_Cache_UnityEngine_Space : Cache<UnityEngine.Space> { } class FlowCanvas_Nodes_Cache_UnityEngine_LayerMask : Cache<UnityEngine.LayerMask> { }

        class FlowCanvas_Nodes_CastTo_System_Boolean : CastTo<bool> { } class FlowCanvas_Nodes_CastTo_System_Single : CastTo<float> { } class FlowCanvas_Nodes_CastTo_System_Int32 : CastTo<int> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Vector2 : CastTo<UnityEngine.Vector2> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Vector3 : CastTo<UnityEngine.Vector3> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Vector4 : CastTo<UnityEngine.Vector4> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Quaternion : CastTo<UnityEngine.Quaternion> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Keyframe : CastTo<UnityEngine.Keyframe> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Bounds : CastTo<UnityEngine.Bounds> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Color : CastTo<UnityEngine.Color> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Rect : CastTo<UnityEngine.Rect> { } class FlowCanvas_Nodes_CastTo_UnityEngine_ContactPoint : CastTo<UnityEngine.ContactPoint> { } class FlowCanvas_Nodes_CastTo_UnityEngine_ContactPoint2D : CastTo<UnityEngine.ContactPoint2D> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Collision : CastTo<UnityEngine.Collision> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Collision2D : CastTo<UnityEngine.Collision2D> { } class FlowCanvas_Nodes_CastTo_UnityEngine_RaycastHit : CastTo<UnityEngine.RaycastHit> { } class FlowCanvas_Nodes_CastTo_UnityEngine_RaycastHit2D : CastTo<UnityEngine.RaycastHit2D> { } class FlowCanvas_Nodes_CastTo_UnityEngine_Space : CastTo<UnityEngine.Space> { } class FlowCanvas_Nodes_CastTo_UnityEngine_LayerMask : CastTo<UnityEngine.LayerMask> { }

        class FlowCanvas_Nodes_CodeEvent_System_Boolean : CodeEvent<bool> { } class FlowCanvas_Nodes_CodeEvent_System_Single : CodeEvent<float> { } class FlowCanvas_Nodes_CodeEvent_System_Int32 : CodeEvent<int> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Vector2 : CodeEvent<UnityEngine.Vector2> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Vector3 : CodeEvent<UnityEngine.Vector3> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Vector4 : CodeEvent<UnityEngine.Vector4> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Quaternion : CodeEvent<UnityEngine.Quaternion> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Keyframe : CodeEvent<UnityEngine.Keyframe> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Bounds : CodeEvent<UnityEngine.Bounds> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Color : CodeEvent<UnityEngine.Color> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Rect : CodeEvent<UnityEngine.Rect> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_ContactPoint : CodeEvent<UnityEngine.ContactPoint> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_ContactPoint2D : CodeEvent<UnityEngine.ContactPoint2D> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Collision : CodeEvent<UnityEngine.Collision> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Collision2D : CodeEvent<UnityEngine.Collision2D> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_RaycastHit : CodeEvent<UnityEngine.RaycastHit> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_RaycastHit2D : CodeEvent<UnityEngine.RaycastHit2D> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_Space : CodeEvent<UnityEngine.Space> { } class FlowCanvas_Nodes_CodeEvent_UnityEngine_LayerMask : CodeEvent<UnityEngine.LayerMask> { }

        class FlowCanvas_Nodes_CreateCollection_System_Boolean : CreateCollection<bool> { } class FlowCanvas_Nodes_CreateCollection_System_Single : CreateCollection<float> { } class FlowCanvas_Nodes_CreateCollection_System_Int32 : CreateCollection<int> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Vector2 : CreateCollection<UnityEngine.Vector2> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Vector3 : CreateCollection<UnityEngine.Vector3> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Vector4 : CreateCollection<UnityEngine.Vector4> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Quaternion : CreateCollection<UnityEngine.Quaternion> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Keyframe : CreateCollection<UnityEngine.Keyframe> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Bounds : CreateCollection<UnityEngine.Bounds> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Color : CreateCollection<UnityEngine.Color> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Rect : CreateCollection<UnityEngine.Rect> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_ContactPoint : CreateCollection<UnityEngine.ContactPoint> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_ContactPoint2D : CreateCollection<UnityEngine.ContactPoint2D> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Collision : CreateCollection<UnityEngine.Collision> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Collision2D : CreateCollection<UnityEngine.Collision2D> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_RaycastHit : CreateCollection<UnityEngine.RaycastHit> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_RaycastHit2D : CreateCollection<UnityEngine.RaycastHit2D> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_Space : CreateCollection<UnityEngine.Space> { } class FlowCanvas_Nodes_CreateCollection_UnityEngine_LayerMask : CreateCollection<UnityEngine.LayerMask> { }

        class FlowCanvas_Nodes_CustomEvent_System_Boolean : CustomEvent<bool> { } class FlowCanvas_Nodes_CustomEvent_System_Single : CustomEvent<float> { } class FlowCanvas_Nodes_CustomEvent_System_Int32 : CustomEvent<int> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Vector2 : CustomEvent<UnityEngine.Vector2> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Vector3 : CustomEvent<UnityEngine.Vector3> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Vector4 : CustomEvent<UnityEngine.Vector4> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Quaternion : CustomEvent<UnityEngine.Quaternion> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Keyframe : CustomEvent<UnityEngine.Keyframe> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Bounds : CustomEvent<UnityEngine.Bounds> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Color : CustomEvent<UnityEngine.Color> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Rect : CustomEvent<UnityEngine.Rect> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_ContactPoint : CustomEvent<UnityEngine.ContactPoint> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_ContactPoint2D : CustomEvent<UnityEngine.ContactPoint2D> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Collision : CustomEvent<UnityEngine.Collision> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Collision2D : CustomEvent<UnityEngine.Collision2D> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_RaycastHit : CustomEvent<UnityEngine.RaycastHit> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_RaycastHit2D : CustomEvent<UnityEngine.RaycastHit2D> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_Space : CustomEvent<UnityEngine.Space> { } class FlowCanvas_Nodes_CustomEvent_UnityEngine_LayerMask : CustomEvent<UnityEngine.LayerMask> { }

        class FlowCanvas_Nodes_ForEach_System_Boolean : ForEach<bool> { } class FlowCanvas_Nodes_ForEach_System_Single : ForEach<float> { } class FlowCanvas_Nodes_ForEach_System_Int32 : ForEach<int> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Vector2 : ForEach<UnityEngine.Vector2> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Vector3 : ForEach<UnityEngine.Vector3> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Vector4 : ForEach<UnityEngine.Vector4> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Quaternion : ForEach<UnityEngine.Quaternion> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Keyframe : ForEach<UnityEngine.Keyframe> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Bounds : ForEach<UnityEngine.Bounds> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Color : ForEach<UnityEngine.Color> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Rect : ForEach<UnityEngine.Rect> { } class FlowCanvas_Nodes_ForEach_UnityEngine_ContactPoint : ForEach<UnityEngine.ContactPoint> { } class FlowCanvas_Nodes_ForEach_UnityEngine_ContactPoint2D : ForEach<UnityEngine.ContactPoint2D> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Collision : ForEach<UnityEngine.Collision> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Collision2D : ForEach<UnityEngine.Collision2D> { } class FlowCanvas_Nodes_ForEach_UnityEngine_RaycastHit : ForEach<UnityEngine.RaycastHit> { } class FlowCanvas_Nodes_ForEach_UnityEngine_RaycastHit2D : ForEach<UnityEngine.RaycastHit2D> { } class FlowCanvas_Nodes_ForEach_UnityEngine_Space : ForEach<UnityEngine.Space> { } class FlowCanvas_Nodes_ForEach_UnityEngine_LayerMask : ForEach<UnityEngine.LayerMask> { }

        class FlowCanvas_Nodes_GetFirstListItem_System_Boolean : GetFirstListItem<bool> { } class FlowCanvas_Nodes_GetFirstListItem_System_Single : GetFirstListItem<float> { } class FlowCanvas_Nodes_GetFirstListItem_System_Int32 : GetFirstListItem<int> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_Vector2 : GetFirstListItem<UnityEngine.Vector2> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_Vector3 : GetFirstListItem<UnityEngine.Vector3> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_Vector4 : GetFirstListItem<UnityEngine.Vector4> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_Quaternion : GetFirstListItem<UnityEngine.Quaternion> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_Keyframe : GetFirstListItem<UnityEngine.Keyframe> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_Bounds : GetFirstListItem<UnityEngine.Bounds> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_Color : GetFirstListItem<UnityEngine.Color> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_Rect : GetFirstListItem<UnityEngine.Rect> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_ContactPoint : GetFirstListItem<UnityEngine.ContactPoint> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_ContactPoint2D : GetFirstListItem<UnityEngine.ContactPoint2D> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_Collision : GetFirstListItem<UnityEngine.Collision> { } class FlowCanvas_Nodes_GetFirstListItem_UnityEngine_Collision2D : GetFirstListItem<UnityEngine.Collision2D> { }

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

    /// <summary>
    /// To provide AOT instantiation pattern to IL2CPP as generics can't be created by Reflection in such platforms.
    /// </summary>
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Vector2 : FlowCanvas.Nodes.InsertListItem<UnityEngine.Vector2> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Vector3 : FlowCanvas.Nodes.InsertListItem<UnityEngine.Vector3> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Vector4 : FlowCanvas.Nodes.InsertListItem<UnityEngine.Vector4> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Quaternion : FlowCanvas.Nodes.InsertListItem<UnityEngine.Quaternion> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Keyframe : FlowCanvas.Nodes.InsertListItem<UnityEngine.Keyframe> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Bounds : FlowCanvas.Nodes.InsertListItem<UnityEngine.Bounds> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Color : FlowCanvas.Nodes.InsertListItem<UnityEngine.Color> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Rect : FlowCanvas.Nodes.InsertListItem<UnityEngine.Rect> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_ContactPoint : FlowCanvas.Nodes.InsertListItem<UnityEngine.ContactPoint> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.InsertListItem<UnityEngine.ContactPoint2D> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Collision : FlowCanvas.Nodes.InsertListItem<UnityEngine.Collision> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Collision2D : FlowCanvas.Nodes.InsertListItem<UnityEngine.Collision2D> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_RaycastHit : FlowCanvas.Nodes.InsertListItem<UnityEngine.RaycastHit> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.InsertListItem<UnityEngine.RaycastHit2D> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_Space : FlowCanvas.Nodes.InsertListItem<UnityEngine.Space> { }
        class FlowCanvas_Nodes_InsertListItem_UnityEngine_LayerMask : FlowCanvas.Nodes.InsertListItem<UnityEngine.LayerMask> { }
        class FlowCanvas_Nodes_PickValue_System_Boolean : FlowCanvas.Nodes.PickValue<System.Boolean> { }
        class FlowCanvas_Nodes_PickValue_System_Single : FlowCanvas.Nodes.PickValue<System.Single> { }
        class FlowCanvas_Nodes_PickValue_System_Int32 : FlowCanvas.Nodes.PickValue<System.Int32> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Vector2 : FlowCanvas.Nodes.PickValue<UnityEngine.Vector2> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Vector3 : FlowCanvas.Nodes.PickValue<UnityEngine.Vector3> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Vector4 : FlowCanvas.Nodes.PickValue<UnityEngine.Vector4> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Quaternion : FlowCanvas.Nodes.PickValue<UnityEngine.Quaternion> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Keyframe : FlowCanvas.Nodes.PickValue<UnityEngine.Keyframe> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Bounds : FlowCanvas.Nodes.PickValue<UnityEngine.Bounds> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Color : FlowCanvas.Nodes.PickValue<UnityEngine.Color> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Rect : FlowCanvas.Nodes.PickValue<UnityEngine.Rect> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_ContactPoint : FlowCanvas.Nodes.PickValue<UnityEngine.ContactPoint> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.PickValue<UnityEngine.ContactPoint2D> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Collision : FlowCanvas.Nodes.PickValue<UnityEngine.Collision> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Collision2D : FlowCanvas.Nodes.PickValue<UnityEngine.Collision2D> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_RaycastHit : FlowCanvas.Nodes.PickValue<UnityEngine.RaycastHit> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.PickValue<UnityEngine.RaycastHit2D> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_Space : FlowCanvas.Nodes.PickValue<UnityEngine.Space> { }
        class FlowCanvas_Nodes_PickValue_UnityEngine_LayerMask : FlowCanvas.Nodes.PickValue<UnityEngine.LayerMask> { }
        class FlowCanvas_Nodes_ReadFlowParameter_System_Boolean : FlowCanvas.Nodes.ReadFlowParameter<System.Boolean> { }
        class FlowCanvas_Nodes_ReadFlowParameter_System_Single : FlowCanvas.Nodes.ReadFlowParameter<System.Single> { }
        class FlowCanvas_Nodes_ReadFlowParameter_System_Int32 : FlowCanvas.Nodes.ReadFlowParameter<System.Int32> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Vector2 : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Vector2> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Vector3 : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Vector3> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Vector4 : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Vector4> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Quaternion : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Quaternion> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Keyframe : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Keyframe> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Bounds : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Bounds> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Color : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Color> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Rect : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Rect> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_ContactPoint : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.ContactPoint> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.ContactPoint2D> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Collision : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Collision> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Collision2D : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Collision2D> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_RaycastHit : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.RaycastHit> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.RaycastHit2D> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_Space : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.Space> { }
        class FlowCanvas_Nodes_ReadFlowParameter_UnityEngine_LayerMask : FlowCanvas.Nodes.ReadFlowParameter<UnityEngine.LayerMask> { }
        class FlowCanvas_Nodes_RelayValueInput_System_Boolean : FlowCanvas.Nodes.RelayValueInput<System.Boolean> { }
        class FlowCanvas_Nodes_RelayValueInput_System_Single : FlowCanvas.Nodes.RelayValueInput<System.Single> { }
        class FlowCanvas_Nodes_RelayValueInput_System_Int32 : FlowCanvas.Nodes.RelayValueInput<System.Int32> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Vector2 : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Vector2> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Vector3 : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Vector3> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Vector4 : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Vector4> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Quaternion : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Quaternion> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Keyframe : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Keyframe> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Bounds : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Bounds> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Color : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Color> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Rect : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Rect> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_ContactPoint : FlowCanvas.Nodes.RelayValueInput<UnityEngine.ContactPoint> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.RelayValueInput<UnityEngine.ContactPoint2D> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Collision : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Collision> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Collision2D : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Collision2D> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_RaycastHit : FlowCanvas.Nodes.RelayValueInput<UnityEngine.RaycastHit> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.RelayValueInput<UnityEngine.RaycastHit2D> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_Space : FlowCanvas.Nodes.RelayValueInput<UnityEngine.Space> { }
        class FlowCanvas_Nodes_RelayValueInput_UnityEngine_LayerMask : FlowCanvas.Nodes.RelayValueInput<UnityEngine.LayerMask> { }
        class FlowCanvas_Nodes_RelayValueOutput_System_Boolean : FlowCanvas.Nodes.RelayValueOutput<System.Boolean> { }
        class FlowCanvas_Nodes_RelayValueOutput_System_Single : FlowCanvas.Nodes.RelayValueOutput<System.Single> { }
        class FlowCanvas_Nodes_RelayValueOutput_System_Int32 : FlowCanvas.Nodes.RelayValueOutput<System.Int32> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Vector2 : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Vector2> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Vector3 : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Vector3> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Vector4 : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Vector4> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Quaternion : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Quaternion> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Keyframe : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Keyframe> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Bounds : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Bounds> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Color : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Color> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Rect : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Rect> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_ContactPoint : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.ContactPoint> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.ContactPoint2D> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Collision : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Collision> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Collision2D : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Collision2D> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_RaycastHit : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.RaycastHit> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.RaycastHit2D> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_Space : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.Space> { }
        class FlowCanvas_Nodes_RelayValueOutput_UnityEngine_LayerMask : FlowCanvas.Nodes.RelayValueOutput<UnityEngine.LayerMask> { }
        class FlowCanvas_Nodes_RemoveListItem_System_Boolean : FlowCanvas.Nodes.RemoveListItem<System.Boolean> { }
        class FlowCanvas_Nodes_RemoveListItem_System_Single : FlowCanvas.Nodes.RemoveListItem<System.Single> { }
        class FlowCanvas_Nodes_RemoveListItem_System_Int32 : FlowCanvas.Nodes.RemoveListItem<System.Int32> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Vector2 : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Vector2> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Vector3 : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Vector3> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Vector4 : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Vector4> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Quaternion : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Quaternion> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Keyframe : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Keyframe> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Bounds : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Bounds> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Color : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Color> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Rect : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Rect> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_ContactPoint : FlowCanvas.Nodes.RemoveListItem<UnityEngine.ContactPoint> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.RemoveListItem<UnityEngine.ContactPoint2D> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Collision : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Collision> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Collision2D : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Collision2D> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_RaycastHit : FlowCanvas.Nodes.RemoveListItem<UnityEngine.RaycastHit> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.RemoveListItem<UnityEngine.RaycastHit2D> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_Space : FlowCanvas.Nodes.RemoveListItem<UnityEngine.Space> { }
        class FlowCanvas_Nodes_RemoveListItem_UnityEngine_LayerMask : FlowCanvas.Nodes.RemoveListItem<UnityEngine.LayerMask> { }
        class FlowCanvas_Nodes_RemoveListItemAt_System_Boolean : FlowCanvas.Nodes.RemoveListItemAt<System.Boolean> { }
        class FlowCanvas_Nodes_RemoveListItemAt_System_Single : FlowCanvas.Nodes.RemoveListItemAt<System.Single> { }
        class FlowCanvas_Nodes_RemoveListItemAt_System_Int32 : FlowCanvas.Nodes.RemoveListItemAt<System.Int32> { }
        class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Vector2 : FlowCanvas.Nodes.RemoveListItemAt<UnityEngine.Vector2> { }
        class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Vector3 : FlowCanvas.Nodes.RemoveListItemAt<UnityEngine.Vector3> { }
        class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Vector4 : FlowCanvas.Nodes.RemoveListItemAt<UnityEngine.Vector4> { }
        class FlowCanvas_Nodes_RemoveListItemAt_UnityEngine_Quaternion : FlowCanvas.Nodes.RemoveListItemAt<UnityEngine.Quaternion> { }

		class FlowCanvas_Nodes_ShuffleList_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.ShuffleList<UnityEngine.ContactPoint2D>{}
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Collision : FlowCanvas.Nodes.ShuffleList<UnityEngine.Collision>{}
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Collision2D : FlowCanvas.Nodes.ShuffleList<UnityEngine.Collision2D>{}
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_RaycastHit : FlowCanvas.Nodes.ShuffleList<UnityEngine.RaycastHit>{}
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.ShuffleList<UnityEngine.RaycastHit2D>{}
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_Space : FlowCanvas.Nodes.ShuffleList<UnityEngine.Space>{}
		class FlowCanvas_Nodes_ShuffleList_UnityEngine_LayerMask : FlowCanvas.Nodes.ShuffleList<UnityEngine.LayerMask>{}
		class FlowCanvas_Nodes_StaticCodeEvent_System_Boolean : FlowCanvas.Nodes.StaticCodeEvent<System.Boolean>{}
		class FlowCanvas_Nodes_StaticCodeEvent_System_Single : FlowCanvas.Nodes.StaticCodeEvent<System.Single>{}
		class FlowCanvas_Nodes_StaticCodeEvent_System_Int32 : FlowCanvas.Nodes.StaticCodeEvent<System.Int32>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Vector2 : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Vector2>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Vector3 : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Vector3>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Vector4 : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Vector4>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Quaternion : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Quaternion>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Keyframe : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Keyframe>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Bounds : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Bounds>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Color : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Color>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Rect : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Rect>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_ContactPoint : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.ContactPoint>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.ContactPoint2D>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Collision : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Collision>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Collision2D : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Collision2D>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_RaycastHit : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.RaycastHit>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.RaycastHit2D>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_Space : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.Space>{}
		class FlowCanvas_Nodes_StaticCodeEvent_UnityEngine_LayerMask : FlowCanvas.Nodes.StaticCodeEvent<UnityEngine.LayerMask>{}
		class FlowCanvas_Nodes_SwitchValue_System_Boolean : FlowCanvas.Nodes.SwitchValue<System.Boolean>{}
		class FlowCanvas_Nodes_SwitchValue_System_Single : FlowCanvas.Nodes.SwitchValue<System.Single>{}
		class FlowCanvas_Nodes_SwitchValue_System_Int32 : FlowCanvas.Nodes.SwitchValue<System.Int32>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Vector2 : FlowCanvas.Nodes.SwitchValue<UnityEngine.Vector2>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Vector3 : FlowCanvas.Nodes.SwitchValue<UnityEngine.Vector3>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Vector4 : FlowCanvas.Nodes.SwitchValue<UnityEngine.Vector4>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Quaternion : FlowCanvas.Nodes.SwitchValue<UnityEngine.Quaternion>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Keyframe : FlowCanvas.Nodes.SwitchValue<UnityEngine.Keyframe>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Bounds : FlowCanvas.Nodes.SwitchValue<UnityEngine.Bounds>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Color : FlowCanvas.Nodes.SwitchValue<UnityEngine.Color>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Rect : FlowCanvas.Nodes.SwitchValue<UnityEngine.Rect>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_ContactPoint : FlowCanvas.Nodes.SwitchValue<UnityEngine.ContactPoint>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.SwitchValue<UnityEngine.ContactPoint2D>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Collision : FlowCanvas.Nodes.SwitchValue<UnityEngine.Collision>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Collision2D : FlowCanvas.Nodes.SwitchValue<UnityEngine.Collision2D>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_RaycastHit : FlowCanvas.Nodes.SwitchValue<UnityEngine.RaycastHit>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.SwitchValue<UnityEngine.RaycastHit2D>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_Space : FlowCanvas.Nodes.SwitchValue<UnityEngine.Space>{}
		class FlowCanvas_Nodes_SwitchValue_UnityEngine_LayerMask : FlowCanvas.Nodes.SwitchValue<UnityEngine.LayerMask>{}
		class FlowCanvas_Nodes_ToArray_System_Boolean : FlowCanvas.Nodes.ToArray<System.Boolean>{}
		class FlowCanvas_Nodes_ToArray_System_Single : FlowCanvas.Nodes.ToArray<System.Single>{}
		class FlowCanvas_Nodes_ToArray_System_Int32 : FlowCanvas.Nodes.ToArray<System.Int32>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Vector2 : FlowCanvas.Nodes.ToArray<UnityEngine.Vector2>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Vector3 : FlowCanvas.Nodes.ToArray<UnityEngine.Vector3>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Vector4 : FlowCanvas.Nodes.ToArray<UnityEngine.Vector4>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Quaternion : FlowCanvas.Nodes.ToArray<UnityEngine.Quaternion>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Keyframe : FlowCanvas.Nodes.ToArray<UnityEngine.Keyframe>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Bounds : FlowCanvas.Nodes.ToArray<UnityEngine.Bounds>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Color : FlowCanvas.Nodes.ToArray<UnityEngine.Color>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Rect : FlowCanvas.Nodes.ToArray<UnityEngine.Rect>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_ContactPoint : FlowCanvas.Nodes.ToArray<UnityEngine.ContactPoint>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.ToArray<UnityEngine.ContactPoint2D>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Collision : FlowCanvas.Nodes.ToArray<UnityEngine.Collision>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Collision2D : FlowCanvas.Nodes.ToArray<UnityEngine.Collision2D>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_RaycastHit : FlowCanvas.Nodes.ToArray<UnityEngine.RaycastHit>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.ToArray<UnityEngine.RaycastHit2D>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_Space : FlowCanvas.Nodes.ToArray<UnityEngine.Space>{}
		class FlowCanvas_Nodes_ToArray_UnityEngine_LayerMask : FlowCanvas.Nodes.ToArray<UnityEngine.LayerMask>{}
		class FlowCanvas_Nodes_ToList_System_Boolean : FlowCanvas.Nodes.ToList<System.Boolean>{}
		class FlowCanvas_Nodes_ToList_System_Single : FlowCanvas.Nodes.ToList<System.Single>{}
		class FlowCanvas_Nodes_ToList_System_Int32 : FlowCanvas.Nodes.ToList<System.Int32>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Vector2 : FlowCanvas.Nodes.ToList<UnityEngine.Vector2>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Vector3 : FlowCanvas.Nodes.ToList<UnityEngine.Vector3>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Vector4 : FlowCanvas.Nodes.ToList<UnityEngine.Vector4>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Quaternion : FlowCanvas.Nodes.ToList<UnityEngine.Quaternion>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Keyframe : FlowCanvas.Nodes.ToList<UnityEngine.Keyframe>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Bounds : FlowCanvas.Nodes.ToList<UnityEngine.Bounds>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Color : FlowCanvas.Nodes.ToList<UnityEngine.Color>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Rect : FlowCanvas.Nodes.ToList<UnityEngine.Rect>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_ContactPoint : FlowCanvas.Nodes.ToList<UnityEngine.ContactPoint>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.ToList<UnityEngine.ContactPoint2D>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Collision : FlowCanvas.Nodes.ToList<UnityEngine.Collision>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Collision2D : FlowCanvas.Nodes.ToList<UnityEngine.Collision2D>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_RaycastHit : FlowCanvas.Nodes.ToList<UnityEngine.RaycastHit>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.ToList<UnityEngine.RaycastHit2D>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_Space : FlowCanvas.Nodes.ToList<UnityEngine.Space>{}
		class FlowCanvas_Nodes_ToList_UnityEngine_LayerMask : FlowCanvas.Nodes.ToList<UnityEngine.LayerMask>{}
		class FlowCanvas_Nodes_WriteFlowParameter_System_Boolean : FlowCanvas.Nodes.WriteFlowParameter<System.Boolean>{}
		class FlowCanvas_Nodes_WriteFlowParameter_System_Single : FlowCanvas.Nodes.WriteFlowParameter<System.Single>{}
		class FlowCanvas_Nodes_WriteFlowParameter_System_Int32 : FlowCanvas.Nodes.WriteFlowParameter<System.Int32>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Vector2 : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Vector2>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Vector3 : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Vector3>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Vector4 : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Vector4>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Quaternion : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Quaternion>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Keyframe : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Keyframe>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Bounds : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Bounds>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Color : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Color>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Rect : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Rect>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_ContactPoint : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.ContactPoint>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_ContactPoint2D : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.ContactPoint2D>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Collision : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Collision>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Collision2D : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Collision2D>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_RaycastHit : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.RaycastHit>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_RaycastHit2D : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.RaycastHit2D>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_Space : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.Space>{}
		class FlowCanvas_Nodes_WriteFlowParameter_UnityEngine_LayerMask : FlowCanvas.Nodes.WriteFlowParameter<UnityEngine.LayerMask>{}
		class NodeCanvas_Framework_BBParameter_System_Boolean : NodeCanvas.Framework.BBParameter<System.Boolean>{}
		class NodeCanvas_Framework_BBParameter_System_Single : NodeCanvas.Framework.BBParameter<System.Single>{}
		class NodeCanvas_Framework_BBParameter_System_Int32 : NodeCanvas.Framework.BBParameter<System.Int32>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Vector2 : NodeCanvas.Framework.BBParameter<UnityEngine.Vector2>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Vector3 : NodeCanvas.Framework.BBParameter<UnityEngine.Vector3>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Vector4 : NodeCanvas.Framework.BBParameter<UnityEngine.Vector4>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Quaternion : NodeCanvas.Framework.BBParameter<UnityEngine.Quaternion>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Keyframe : NodeCanvas.Framework.BBParameter<UnityEngine.Keyframe>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Bounds : NodeCanvas.Framework.BBParameter<UnityEngine.Bounds>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Color : NodeCanvas.Framework.BBParameter<UnityEngine.Color>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Rect : NodeCanvas.Framework.BBParameter<UnityEngine.Rect>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_ContactPoint : NodeCanvas.Framework.BBParameter<UnityEngine.ContactPoint>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_ContactPoint2D : NodeCanvas.Framework.BBParameter<UnityEngine.ContactPoint2D>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Collision : NodeCanvas.Framework.BBParameter<UnityEngine.Collision>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Collision2D : NodeCanvas.Framework.BBParameter<UnityEngine.Collision2D>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_RaycastHit : NodeCanvas.Framework.BBParameter<UnityEngine.RaycastHit>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_RaycastHit2D : NodeCanvas.Framework.BBParameter<UnityEngine.RaycastHit2D>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_Space : NodeCanvas.Framework.BBParameter<UnityEngine.Space>{}
		class NodeCanvas_Framework_BBParameter_UnityEngine_LayerMask : NodeCanvas.Framework.BBParameter<UnityEngine.LayerMask>{}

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
    /// <summary>
    /// 防止Linkage剔除未使用到的泛型类型
    ///     类内声明用到的泛型类型，不要加逻辑，不要删除
    /// </summary>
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

/*
 * Makes ahead-of-time builds contain compiled code for a set of closed generic NodeCanvas actions.
 * It does this by declaring one empty private subclass for each pairing of base action and type
 * argument, inside the partial AOTDummy class. Without a just-in-time compiler, a generic type
 * closed over a value type has no code at run time unless the build sees that exact instantiation
 * somewhere. A class deriving from the closed type is enough to make the compiler emit it. This
 * code never constructs the subclasses, and they add no members, so all behaviour still comes from
 * the NodeCanvas base types.
 */
		/// <summary>
		/// Each name joins the base type's full name and the type argument's full name, with dots
		/// turned into underscores. For example,
		/// NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_RaycastHit stands for
		/// InsertElementToList&lt;RaycastHit&gt;. Because AOTDummy is partial, every declaration of
		/// it shares one set of nested names. A second line with the same name anywhere in the
		/// class is therefore a compile error, not a harmless duplicate.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.RaycastHit> { }
		/// <summary>
		/// RaycastHit2D is a separate struct from RaycastHit, so 2D and 3D raycast results each
		/// need their own closed instantiation.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.RaycastHit2D> { }
		/// <summary>
		/// Space is an enum, and enums are value types, so it needs its own line just like the
		/// structs around it. The base generic type must also accept an enum as its argument, or
		/// this line stops the build.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Space : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.Space> { }
		/// <summary>
		/// Every subclass here is non-abstract with an empty body. It compiles only if its base
		/// leaves no abstract member unimplemented and has a parameterless constructor that the
		/// implicit one can call. Changing an action's constructor or adding an abstract member to
		/// it breaks every line for that action at once.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.InsertElementToList<UnityEngine.LayerMask> { }

		/// <summary>
		/// This group and the next four close PickListElement, PickRandomListElement,
		/// RemoveElementFromList, SendEvent and SendEventToObjects over the same nineteen type
		/// arguments in the same order. A new type for graphs is added by inserting one line at the
		/// same position in each group that should support it.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_System_Boolean : NodeCanvas.Tasks.Actions.PickListElement<System.Boolean> { }
		/// <summary>
		/// System.Single and System.Int32 are the types C# writes as float and int, so these lines
		/// cover graph values declared with those keywords.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_System_Single : NodeCanvas.Tasks.Actions.PickListElement<System.Single> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_System_Int32 : NodeCanvas.Tasks.Actions.PickListElement<System.Int32> { }
		/// <summary>
		/// Vector2, Vector3 and Vector4 are distinct structs with no shared instantiation, so a
		/// graph value of each size needs its own line.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Quaternion> { }
		/// <summary>
		/// Keyframe, Bounds, Color and Rect are structs in UnityEngine. Like the vectors and
		/// Quaternion, each needs its own instantiation rather than sharing code with
		/// reference-type arguments.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Keyframe> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Bounds> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Color> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Rect> { }
		/// <summary>
		/// ContactPoint and ContactPoint2D are value types, so the 3D and 2D contact data each need
		/// a separate closed type.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.ContactPoint> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.ContactPoint2D> { }
		/// <summary>
		/// Collision and Collision2D are classes, not structs, unlike the other arguments in this
		/// group. The base type's generic constraints must allow reference types for these two
		/// lines to compile.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Collision> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Collision2D> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.RaycastHit> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.RaycastHit2D> { }
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.Space> { }
		/// <summary>
		/// LayerMask is a struct that converts implicitly to and from int. It is still a different
		/// type argument from Int32, so PickListElement&lt;LayerMask&gt; needs its own line and is
		/// not covered by the Int32 one.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.PickListElement<UnityEngine.LayerMask> { }

		/// <summary>
		/// This group mirrors the PickListElement group line for line. A type listed in one group
		/// but not the other would let a graph use that type with one action on an AOT build while
		/// the other action fails at run time.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Boolean : NodeCanvas.Tasks.Actions.PickRandomListElement<System.Boolean> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Single : NodeCanvas.Tasks.Actions.PickRandomListElement<System.Single> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Int32 : NodeCanvas.Tasks.Actions.PickRandomListElement<System.Int32> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Quaternion> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Keyframe> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Bounds> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Color> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Rect> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.ContactPoint> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.ContactPoint2D> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Collision> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Collision2D> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.RaycastHit> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.RaycastHit2D> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.Space> { }
		private class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.PickRandomListElement<UnityEngine.LayerMask> { }

		/// <summary>
		/// The editor compiles generics just in time, so leaving out a line here changes nothing
		/// while testing in the editor. A dropped type shows up only in an AOT player build, when a
		/// graph uses RemoveElementFromList with that type.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Boolean : NodeCanvas.Tasks.Actions.RemoveElementFromList<System.Boolean> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Single : NodeCanvas.Tasks.Actions.RemoveElementFromList<System.Single> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Int32 : NodeCanvas.Tasks.Actions.RemoveElementFromList<System.Int32> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Quaternion> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Keyframe> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Bounds> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Color : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Color> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Rect : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Rect> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.ContactPoint> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.ContactPoint2D> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Collision : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Collision> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Collision2D> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.RaycastHit> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.RaycastHit2D> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Space : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Space> { }
		private class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.LayerMask> { }

		/// <summary>
		/// SendEvent and SendEventToObjects are distinct generic types, so closing one over a type
		/// argument generates no code for the other. That is why both groups repeat the same
		/// nineteen arguments.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_SendEvent_System_Boolean : NodeCanvas.Tasks.Actions.SendEvent<System.Boolean> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_System_Single : NodeCanvas.Tasks.Actions.SendEvent<System.Single> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_System_Int32 : NodeCanvas.Tasks.Actions.SendEvent<System.Int32> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Quaternion> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Keyframe> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Bounds> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Color> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Rect> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.ContactPoint> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.ContactPoint2D> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Collision> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Collision2D> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.RaycastHit> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.RaycastHit2D> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Space> { }
		private class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.LayerMask> { }

		private class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Boolean : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Boolean> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Single : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Single> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Int32 : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Int32> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Quaternion> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Keyframe> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Bounds> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Color> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Rect> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.ContactPoint> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.ContactPoint2D> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Collision> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Collision2D> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.RaycastHit> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.RaycastHit2D> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Space> { }
		private class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.LayerMask> { }

		/// <summary>
		/// SendMessage is closed over eight type arguments here, Boolean through Keyframe, in the
		/// same order as the larger groups. As with every line, SendMessage&lt;T&gt; must be
		/// derivable, neither sealed nor lacking an accessible parameterless constructor, for these
		/// declarations to compile.
		/// </summary>
		private class NodeCanvas_Tasks_Actions_SendMessage_System_Boolean : NodeCanvas.Tasks.Actions.SendMessage<System.Boolean> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_System_Single : NodeCanvas.Tasks.Actions.SendMessage<System.Single> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_System_Int32 : NodeCanvas.Tasks.Actions.SendMessage<System.Int32> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector2> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector3> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector4> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Quaternion> { }
		private class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Keyframe> { }

/*
 * Declares one empty private nested subclass for each pairing of a generic task type with a
 * concrete type argument, so that each closed generic exists as a real type in the compiled
 * assembly. Nothing creates, calls or refers to these classes; their declarations alone have the
 * effect, and the order in which they appear does not matter. The lines fall into blocks, one per
 * task family. Each block walks the same list of type arguments, so supporting a new argument type
 * means adding one line to every block.
 */
		/// <summary>
		/// Each class name is the full closed type name with dots and angle brackets turned into
		/// underscores. For example, NodeCanvas.Tasks.Actions.SendMessage&lt;UnityEngine.Bounds&gt;
		/// becomes NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Bounds. The scheme keeps names
		/// unique. Two nested classes with the same name inside AOTDummy are a compile error, so a
		/// copied line needs its suffix changed along with its type argument.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Bounds >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.ContactPoint2D >{ }
		/// <summary>
		/// UnityEngine.Collision and, two lines below, UnityEngine.Collision2D are classes, while
		/// the other arguments in this block are structs or an enum; they are still listed like the
		/// rest.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.RaycastHit2D >{ }
		/// <summary>
		/// UnityEngine.Space is an enum. SendMessage&lt;Space&gt; is a different closed type from
		/// SendMessage&lt;int&gt;, so an Int32 entry does not cover it and it needs its own line.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.Space >{ }
		/// <summary>
		/// LayerMask is a struct that converts to and from int. As a type argument it is still
		/// distinct from Int32, which is why it has its own entry in every block.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendMessage< UnityEngine.LayerMask >{ }
		/// <summary>
		/// System.Boolean, System.Single and System.Int32 are the runtime names of bool, float and
		/// int. These three lines therefore close SetListElement over those C# types, and the same
		/// three open every block from here on.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_System_Boolean : NodeCanvas.Tasks.Actions.SetListElement< System.Boolean >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_System_Single : NodeCanvas.Tasks.Actions.SetListElement< System.Single >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_System_Int32 : NodeCanvas.Tasks.Actions.SetListElement< System.Int32 >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Vector2 >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Vector3 >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Vector4 >{ }
		/// <summary>
		/// Quaternion is listed apart from Vector4 even though both hold four floats. They are
		/// unrelated types, and closing a generic over one never yields its closed form over the
		/// other.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Quaternion >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Keyframe >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Bounds >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.ContactPoint2D >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.RaycastHit2D >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.Space >{ }
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SetListElement< UnityEngine.LayerMask >{ }
		/// <summary>
		/// Every empty class here compiles only if its base is a non-sealed class that is reachable
		/// from this namespace. The base also needs a constructor that the implicit parameterless
		/// constructor can call. It must leave no abstract member to implement, since the bodies
		/// supply none. A change to SetVariable or the other generic bases that breaks any of these
		/// shows up here as a build error.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetVariable_System_Boolean : NodeCanvas.Tasks.Actions.SetVariable< System.Boolean >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_System_Single : NodeCanvas.Tasks.Actions.SetVariable< System.Single >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_System_Int32 : NodeCanvas.Tasks.Actions.SetVariable< System.Int32 >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Vector2 >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Vector3 >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Vector4 >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Quaternion >{ }
		/// <summary>
		/// UnityEngine.Keyframe is the struct for a single key of an animation curve. It sits in
		/// the same position here as in the other blocks, between Quaternion and Bounds.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Keyframe >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Bounds >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Color : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.ContactPoint2D >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.RaycastHit2D >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Space : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.Space >{ }
		class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SetVariable< UnityEngine.LayerMask >{ }
		/// <summary>
		/// Condition tasks live in NodeCanvas.Tasks.Conditions, so this block and the two after it
		/// use that namespace prefix in both the base type and the class name. Like the action
		/// blocks above, each holds nineteen lines in the same argument order. A line's position
		/// within its block therefore tells its argument, and blocks can be checked against one
		/// another line by line.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Boolean : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< System.Boolean >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Single : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< System.Single >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Int32 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< System.Int32 >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Vector2 >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Vector3 >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Vector4 >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Quaternion >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Keyframe >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Bounds >{ }
		/// <summary>
		/// Color, Rect and Bounds repeat here in the same positions they hold in the action blocks.
		/// Keeping that order makes a skipped or duplicated argument easy to spot when blocks are
		/// compared.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.ContactPoint2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.RaycastHit2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.Space >{ }
		class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckCSharpEvent< UnityEngine.LayerMask >{ }
		/// <summary>
		/// CheckEvent&lt;T&gt; and CheckEventValue&lt;T&gt; below are separate generic types.
		/// Closing one over an argument produces nothing for the other, so each needs its own full
		/// set of lines.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEvent_System_Boolean : NodeCanvas.Tasks.Conditions.CheckEvent< System.Boolean >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_System_Single : NodeCanvas.Tasks.Conditions.CheckEvent< System.Single >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_System_Int32 : NodeCanvas.Tasks.Conditions.CheckEvent< System.Int32 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Vector2 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Vector3 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Vector4 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Quaternion >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Keyframe >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Bounds >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.ContactPoint2D >{ }
		/// <summary>
		/// UnityEngine.Collision appears here as a type argument of CheckEvent, separate from its
		/// entries in the SendMessage, SetListElement, SetVariable and CheckCSharpEvent blocks.
		/// Each closed form counts on its own.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.RaycastHit2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.Space >{ }
		class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckEvent< UnityEngine.LayerMask >{ }
		/// <summary>
		/// This is the last family block. Its base type takes the same single type parameter as the
		/// others, so every argument listed for CheckEvent is repeated here unchanged.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Boolean : NodeCanvas.Tasks.Conditions.CheckEventValue< System.Boolean >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Single : NodeCanvas.Tasks.Conditions.CheckEventValue< System.Single >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Int32 : NodeCanvas.Tasks.Conditions.CheckEventValue< System.Int32 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Vector2 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Vector3 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Vector4 >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Quaternion >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Keyframe >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Bounds >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Color >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Rect >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.ContactPoint >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.ContactPoint2D >{ }
		/// <summary>
		/// This line and the Collision2D line after it close CheckEventValue over the two
		/// reference-type arguments in the list. Every other argument in this block is a struct or,
		/// for Space, an enum.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Collision >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Collision2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.RaycastHit >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.RaycastHit2D >{ }
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.Space >{ }
		/// <summary>
		/// Nested classes declared without an access modifier are private to AOTDummy. No code
		/// outside it can name these types, so renaming or reordering them affects nothing else. A
		/// new task family would be added as a further block after this line, following the same
		/// naming scheme.
		/// </summary>
		class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckEventValue< UnityEngine.LayerMask >{ }

/*
 * Makes ahead-of-time compiled builds contain machine code for three generic NodeCanvas condition
 * tasks, each over the same nineteen type arguments. Each empty private class derives from one
 * closed generic base, and declaring it is enough for the compiler to build that base's code,
 * because such builds cannot generate code at run time for a generic instantiation that was never
 * compiled. The three groups list the same type arguments in the same order, so every listed type
 * is covered by all three conditions. No state or call order is involved: the classes have no
 * members, and the coverage comes from declaring them, not from creating instances.
 */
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
