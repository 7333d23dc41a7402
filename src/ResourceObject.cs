/*
 * Holds a resource type paired with an amount; the default constructor and Reset set the type to
 * Nothing and the amount to zero.
 */
using UnityEngine;


public class ResourceObject
{

    public ResourceType ResourceType { get; private set; }

    public int Amount { get; private set; }

    public ResourceObject()
    {
        Reset();
    }

    public ResourceObject(ResourceType resourceType, int amount)
    {
        Set(resourceType, amount);
    }


    public void Set(ResourceType resourceType, int amount)
    {
        ResourceType = resourceType;
        Amount = amount;

    }

    public void Reset()
    {
        ResourceType = global::ResourceType.Nothing;
        Amount = 0;
    }
}
