/*
 * Returns the first element of the given list, or the default value of T when the list is empty.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FlowCanvas.Nodes;
using UnityEngine;
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Category("Functions/Lists")]
    public class GetFirstListItem<T> : PureFunctionNode<T, IList<T>>
    {
        public override T Invoke(IList<T> list) {
            return list.FirstOrDefault();
        }
    }
}
