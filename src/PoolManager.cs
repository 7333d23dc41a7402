/*
 * Keeps entities that left play, by their type id, so the factories can bring them back instead of
 * building new ones, and keeps flow script instances by script name for scripts that are run again
 * and again. An entity or script handed out is no longer in the pool.
 */
using System.Collections.Generic;
using FlowCanvas;

public class PoolManager : ManagerBase
{
    private Dictionary<string, Stack<Entity>> entities = new Dictionary<string, Stack<Entity>>();
    private Dictionary<string, Stack<FlowScript>> scripts = new Dictionary<string, Stack<FlowScript>>();

    public bool HasEntity(string uid)
    {
        Stack<Entity> pool;
        return entities.TryGetValue(uid, out pool) && pool.Count > 0;
    }

    public Entity GetEntity(string uid)
    {
        return HasEntity(uid) ? entities[uid].Pop() : null;
    }

    public void ReturnEntity(Entity entity)
    {
        Stack<Entity> pool;
        if (!entities.TryGetValue(entity.TypeId, out pool))
        {
            pool = new Stack<Entity>();
            entities.Add(entity.TypeId, pool);
        }
        if (!pool.Contains(entity))
        {
            pool.Push(entity);
        }
    }

    public FlowScript GetScript(string scriptName)
    {
        Stack<FlowScript> pool;
        if (scripts.TryGetValue(scriptName, out pool) && pool.Count > 0)
        {
            return pool.Pop();
        }
        return Context.Me.AssetManager.GetScript(scriptName);
    }

    public void ReturnScript(string scriptName, FlowScript script)
    {
        Stack<FlowScript> pool;
        if (!scripts.TryGetValue(scriptName, out pool))
        {
            pool = new Stack<FlowScript>();
            scripts.Add(scriptName, pool);
        }
        pool.Push(script);
    }
}
