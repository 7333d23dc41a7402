/*
 * Writes a typed variable on any blackboard supplied through a port, not only the graph's own. On
 * In, it looks the variable up by name and either sets it or combines the old and new values with
 * the chosen operation, then calls Out. The Value output reads the variable back from that
 * blackboard whenever it is pulled.
 */
using System;
using UnityEngine;
using FlowCanvas;
using ParadoxNotion;
using ParadoxNotion.Design;
using NodeCanvas.Framework;

namespace FlowCanvas.Nodes
{

	///<summary>Sets the value of a Blackboard Variable of any blackboard using the same flow state</summary>
	[Name("Set Other Of Type<T>")]
	[Category("Variables/Blackboard")]
	[Description("Use this to set a variable value of blackboards other than the one this flowscript is using")]
	[AppendListTypes]
	public class SetOtherVariable<T> : FlowNode {

		/// <summary>
		/// Set replaces the value. Any other operation is applied only to float, int and Vector3,
		/// and falls back to a plain set for other types.
		/// </summary>
		public OperationMethod operation;

		private ValueInput<string> varName;

		public override string name {
			get { return string.Format("${0}{1}Value",
					varName.value,
					operation.GetOperationString());
			}
		}

		protected override void RegisterPorts() {
			var bb = AddValueInput<Blackboard>("Blackboard");
			varName = AddValueInput<string>("Variable");
			var v = AddValueInput<T>("Value");
			var o = AddFlowOutput("Out");
			// Reads the blackboard at pull time, so it reflects the variable's current value,
			// including a write just made by In.
			AddValueOutput<T>("Value", ()=> { return bb.value.GetValue<T>(varName.value); } );
			AddFlowInput("In", (Flow f) => {
				DoSet(bb.value, varName.value, v.value);
				o.Call(f);
			});
		}

		void DoSet(Blackboard bb, string name, T value) {

			Variable<T> variable = bb.GetVariable<T>(name);
			if (variable == null) {
				return;
			}

			if (operation != OperationMethod.Set) {
                if (typeof(T) == typeof(float))
                {
                    variable.value = (T)(object)((float)(object)variable.value).Operate((float)(object)value, operation);
                }
                else if (typeof(T) == typeof(int))
                {
                    variable.value = (T)(object)((int)(object)variable.value).Operate((int)(object)value, operation);
                }
                else if (typeof(T) == typeof(Vector3))
                {
                    variable.value = (T)(object)((Vector3)(object)variable.value).Operate((Vector3)(object)value, operation);
                }
                else 
				{
					variable.value = value;
				}
			} else {
				variable.value = value;
			}
		}
	}
}
