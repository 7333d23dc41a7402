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

	// This class is never used at runtime.
	// It declares generic instantiations only so that a static AOT code
	// generator believes they are used and compiles them.

	internal class AOTDummy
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
	}
}
