/*
 * Loads the game's assets by folder and id through Resources, keeping each loaded asset by its path.
 * Prefabs and sprites are handed out as loaded (callers instantiate prefabs); behaviour trees and flow
 * scripts are handed out as fresh instances, since each owner runs its own copy of the graph.
 */
using System.Collections.Generic;
using FlowCanvas;
using NodeCanvas.BehaviourTrees;
using UnityEngine;

public class AssetManager : ManagerBase
{
    private Dictionary<string, Object> assets = new Dictionary<string, Object>();

    public GameObject GetPrefab(string folder, string assetId)
    {
        return Load<GameObject>(folder + assetId);
    }

    public Sprite GetSprite(string spriteId)
    {
        return Load<Sprite>(Constants.RESOURCES_SPRITES + spriteId);
    }

    public BehaviourTree GetBehaviourTree(string name)
    {
        BehaviourTree tree = Load<BehaviourTree>(name);
        return tree != null ? Object.Instantiate(tree) : null;
    }

    public FlowScript GetScript(string name)
    {
        FlowScript script = Load<FlowScript>(name);
        return script != null ? Object.Instantiate(script) : null;
    }

    private T Load<T>(string path) where T : Object
    {
        Object asset;
        if (!assets.TryGetValue(path, out asset) || asset == null)
        {
            asset = Resources.Load<T>(path);
            if (asset == null)
            {
                Debug.LogWarningFormat("AssetManager: no asset at {0}", path);
            }
            assets[path] = asset;
        }
        return asset as T;
    }
}
