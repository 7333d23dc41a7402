/*
 * On being added to a container, runs the base handling, then passes the parent to SetGO.
 */
using UnityEngine;

public abstract class ManagerBase : GameComponentBase
{
    public override void OnAddedToContainer(GameObject parentGO)
    {
        base.OnAddedToContainer(parentGO);

        SetGO(parentGO);
    }
}
