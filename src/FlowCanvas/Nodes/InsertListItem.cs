/*
 * Inserts an item into the list at an index and returns the same list instance. List.Insert
 * accepts indices 0 through Count and throws outside that range.
 */
using System.Collections;
using System.Collections.Generic;
using FlowCanvas.Nodes;
using UnityEngine;
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Category("Functions/Lists")]
    public class InsertListItem<T> : CallableFunctionNode< IList<T>, List<T>, int, T>
    {
        public override IList<T> Invoke(List<T> list, int index, T item) {
            list.Insert(index, item);
            return list;
        }
    }
}
