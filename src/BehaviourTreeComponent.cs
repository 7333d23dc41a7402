using UnityEngine;
using System;
using Object = System.Object;
using NodeCanvas.BehaviourTrees;

/// <summary>
/// Holds an entity's NodeCanvas behaviour tree owner. Initialization and teardown add nothing
/// beyond the base component.
/// </summary>
public class BehaviourTreeComponent : EntityComponentBase
{
	public BehaviourTreeOwner BehaviourTreeOwner { get; set; }

	public override void Initialize()
	{
	}

    public override void Destroy()
    {
        base.Destroy();
    }
}
