/*
 * Limits the life of a pooled VFX entity. Setup loads the VFX row, instantiates its prefab once
 * under the entity and sets LifeDuration; DoUpdate then counts active time and calls
 * DeactivateLite once that duration is passed.
 */
using UnityEngine;

public class VFXComponent : EntityComponentBase
{
    public float LifeDuration { get; set; }


    public GameObject ViewGO { get; private set; }


    private float durationTimer;


    public override void Initialize()
    {
        durationTimer = 0;
    }

    public override void DoUpdate(float dt)
    {
        // A negative LifeDuration means the effect never expires by itself.
        if (!Entity.IsActive || LifeDuration < 0)
            return;

        durationTimer += dt;

        // Strict greater-than: with Duration 2 and dt 0.5, the timer reaches 2.0 on the fourth
        // update and the effect is deactivated on the fifth, at 2.5.
        if (durationTimer > LifeDuration)
        {
            durationTimer = 0;
            Entity.DeactivateLite();
        }
    }

    public void Setup(string uid)
    {
        VfxVO row = BaseVO.GetVO<VfxVO>(uid);

        // A pooled entity reuses its existing view, so a later Setup with another uid keeps the
        // first prefab and its name and only takes the new duration.
        if (ViewGO == null)
        {
            GameObject prefab = Context.Me.AssetManager.GetPrefab("Prefabs/VFX/", row.Prefab);
            ViewGO = Object.Instantiate(prefab);

            ViewGO.name = row.Id;
        }

        LifeDuration = row.Duration;

        ViewGO.transform.parent = Entity.GO.transform;
        ViewGO.transform.localPosition = Vector3.zero;
        ViewGO.transform.localRotation = Quaternion.identity;
    }
}
