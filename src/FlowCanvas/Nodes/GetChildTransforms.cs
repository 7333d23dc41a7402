/*
 * Returns the direct children of the given Transform as a new array, in enumeration order.
 * Enumerating a Transform yields only its immediate children, not grandchildren.
 */
using System.Linq;
using FlowCanvas.Nodes;
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Category("Functions/Utility")]
    public class GetChildTransforms : PureFunctionNode<Transform[], Transform>
    {
        public override Transform[] Invoke(Transform parent) {
            return parent.transform.Cast<Transform>().ToArray();
        }
    }
}
