/// <summary>
/// Offers two static steps for effect entities: SetupNewEntity adds the VFX component, and
/// ConfigureVFXEntity, which needs that component present, passes the uid to its Setup.
/// </summary>
public class EntityVFXFactory : EntityFactory {
    public static void SetupNewEntity(Entity entity, string uid, TeamID teamId, object cookie = null) {
        entity.Add<VFXComponent>(ComponentType.VFXComponent);
    }

    public static void ConfigureVFXEntity(Entity entity, string uid, TeamID teamId, object cookie = null) {
        Entity entity2 = entity;
        entity2.Get<VFXComponent>(ComponentType.VFXComponent).Setup(uid);
    }
}
