using UnityEngine;

public class ViewLiteComponent : EntityComponentBase
{
    public string AssetId { get; private set; }


    public GameObject ViewGO { get; private set; }

    public void SetView(string assetId)
    {
        // A pooled entity set up again with another asset drops the view of the old one.
        if (ViewGO != null && AssetId != assetId)
        {
            Object.Destroy(ViewGO);
            ViewGO = null;
        }
        AssetId = assetId;

        if (ViewGO == null)
        {
            GameObject prefab = Context.Me.AssetManager.GetPrefab("Prefabs/Entities/", assetId);
            ViewGO = Object.Instantiate(prefab);

            ViewGO.name = assetId;
        }
        ViewGO.transform.parent = Entity.GO.transform;

        ViewGO.transform.localPosition = Vector3.zero;
        ViewGO.transform.localRotation = Quaternion.identity;
    }
}
