/*
 * Sends one flow input to portCount outputs named 0, 1, 2 and so on, calling them in index order;
 * each call returns before the next begins.
 */
using System.Collections.Generic;
using UnityEngine;
using FlowCanvas;
using FlowCanvas.Nodes;
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{

	[Description("Split the Flow in multiple directions. Calls all outputs in the same frame but in order")]
	public class Split : FlowControlNode, IMultiPortNode
	{

		[SerializeField]
		private int _portCount = 4;
		
		public int portCount
		{
			get { return _portCount; }
			set { _portCount = value; }
		}

		protected override void RegisterPorts() 
		{
			// Built once at registration and read by the In delegate, so portCount must not exceed
			// its size when In fires.
			var outs = new List<FlowOutput>();

			for (var i = 0; i < portCount; i++) 
			{
				outs.Add( AddFlowOutput(i.ToString()) );
			}

			AddFlowInput("In", delegate(Flow f) {
				for (var i = 0; i < portCount; i++) 
				{
					outs[i].Call(f);
				}
			});
		}
	}
}
