/*
 * Picks items at random with a chance proportional to their weights, using running totals.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WeightedTable<T> {

	private List<T> items;
	private List<float> weights;
	private float totalWeight;

	public WeightedTable()
	{
		items = new List<T>();
		weights = new List<float>();
		totalWeight = 0;
	}

	public T TryGetRandomItem()
	{
		float randomValue = UnityEngine.Random.value * totalWeight;

		for(int i = 0; i < weights.Count; ++i)
		{
			if(weights[i] >= randomValue)
			{
				return items[i];
			}
		}

		return items[0];
	}

	public void AddItem(T item, float weight)
	{
		totalWeight += weight;
		items.Add(item);
		// Stored weights are cumulative: weights 2 and 3 store 2 and 5, so a roll of 3.1 returns
		// the second item.
		weights.Add(totalWeight);
	}
}
