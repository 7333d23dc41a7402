/*
 * Shows an entity on the minimap: SetMinimap puts the named marker prefab under the entity, where
 * the minimap camera sees it, and an empty name hides the marker. A reused entity keeps its marker
 * object while the name stays the same.
 */
using UnityEngine;

public class MinimapComponent : EntityComponentBase
{
    private GameObject minimapGO;
    private string minimapPrefab;

    public void SetMinimap(string prefabName)
    {
        if (string.IsNullOrEmpty(prefabName))
        {
            if (minimapGO != null)
            {
                minimapGO.SetActive(false);
            }
            return;
        }

        if (minimapGO != null && prefabName != minimapPrefab)
        {
            Object.Destroy(minimapGO);
            minimapGO = null;
        }

        if (minimapGO == null)
        {
            // Markers are looked up beside the entity views; no other folder is named for them.
            GameObject prefab = Context.Me.AssetManager.GetPrefab(Constants.RESOURCES_ENTITIES, prefabName);
            if (prefab == null)
            {
                return;
            }
            minimapGO = Object.Instantiate(prefab);
            minimapGO.name = prefabName;
            minimapPrefab = prefabName;
        }

        minimapGO.transform.parent = Entity.GO.transform;
        minimapGO.transform.localPosition = Vector3.zero;
        minimapGO.transform.localRotation = Quaternion.identity;
        minimapGO.SetActive(true);
    }
}
