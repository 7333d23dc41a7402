/*
 * Returns the list element at an index. Any exception from the indexer, such as index 5 on a
 * three-item list or a negative index, yields default(T) instead.
 */
using System.Collections;
using System.Collections.Generic;
using FlowCanvas.Nodes;
using UnityEngine;
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Category("Functions/Lists")]
    public class GetListItem<T> : PureFunctionNode<T, IList<T>, int>
    {
        public override T Invoke(IList<T> list, int index) {
            try {
                return list[index];
            } catch {
                return default(T);
            }
        }
    }
}
