/*
 * Holds the EntityVO data row that the factories assign during setup.
 */
using UnityEngine;
public class EntityComponent : EntityComponentBase
{
    public EntityVO VO
    {
        get;
        set;
    }
}
