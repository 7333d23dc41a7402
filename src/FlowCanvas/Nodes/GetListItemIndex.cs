/*
 * Returns the position of an item in a non-generic list through IList.IndexOf, which gives -1 when
 * the item is absent.
 */
using System.Collections;
using System.Collections.Generic;
using FlowCanvas.Nodes;
using UnityEngine;
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Category("Functions/Lists")]
    public class GetListItemIndex : PureFunctionNode<int, IList, object>
    {
        public override int Invoke(IList list, object item) {
            return list.IndexOf(item);
        }
    }
}
