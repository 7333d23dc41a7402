/*
 * Returns a uniformly random element of the list, or default(T) when the list is empty.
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
    public class GetRandomListItem<T> : PureFunctionNode<T, IList<T>>
    {
        public override T Invoke(IList<T> list) {
            if (list.Count > 0) {
                // The int overload of Random.Range excludes its maximum, so the index stays within
                // 0 to Count - 1. For example, Count 4 gives 0 to 3.
                return list[UnityEngine.Random.Range(0, list.Count)];
            }
            return default(T);
        }
    }
}
