/*
 * Shows an entity on the minimap: SetMinimap puts the named marker prefab under the entity, where
 * the minimap camera sees it; an entity whose data names no marker gets none. A reused entity keeps
 * its marker, since the pool hands an entity back only for the same type id.
 */
using UnityEngine;

public class MinimapComponent : EntityComponentBase
{
    private GameObject minimapGO;

    public void SetMinimap(string prefabName)
    {
        if (minimapGO != null || string.IsNullOrEmpty(prefabName))
        {
            return;
        }

        // Markers are looked up beside the entity views; no other folder is named for them.
        minimapGO = Object.Instantiate(Context.Me.AssetManager.GetPrefab(Constants.RESOURCES_ENTITIES, prefabName));
        minimapGO.name = prefabName;
        minimapGO.transform.SetParent(Entity.GO.transform, false);
    }
}
