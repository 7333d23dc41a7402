/*
 * Shuffles the list in place from the last index down, swapping each item with one at a random
 * index, and returns the same list.
 */
using System.Collections.Generic;
using UnityEngine;
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes {

	[Category("Functions/Lists")]
	public class ShuffleList<T> : CallableFunctionNode<IList<T>, IList<T>> {

		public override IList<T> Invoke(IList<T> list) {
            for (int i = list.Count - 1; i > 0; i--) 
            {
                // Example: with i = 3 and a value of 0.6, r = floor(2.4) = 2.
                int r = Mathf.Min((int)Mathf.Floor(Random.value * (i + 1)), i);
                T tmp = list[i];
                list[i] = list[r];
                list[r] = tmp;
            }
            return list;
		}
	}
}
