/*
 * Holds a character's uid, data row, spawn point, character type and profession. The two types can
 * only be changed through their setter methods, and the profession starts as
 * ProfessionType.Nothing. The component observes initialization and death events for its own
 * entity.
 */
using UnityEngine;

public class CharacterComponent : EntityComponentBase
{
    public string CharacterUid { get; set; }

    public EntityVO CharacterRow { get; set; }

    public Vector3 SpawnPoint { get; set; }

    public CharacterType CharacterType { get; private set; }
    public ProfessionType ProfessionType { get; private set; }

    public CharacterComponent()
    {
        ProfessionType = ProfessionType.Nothing;
    }

    public void SetCharacterType(CharacterType type)
    {
        CharacterType = type;
    }

    public void SetProfessionType(ProfessionType type)
    {
        ProfessionType = type;
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.EntityInitialized);
        ObserveEvent(EventId.EntityDied);
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        switch (eventid)
        {
            // Both cases match only events whose entity is this component's own entity.
            case EventId.EntityInitialized:
                if (args.Entity != null && args.Entity == this.Entity)
                {
                }
                break;
            case EventId.EntityDied:
                if (args.Entity != null && args.Entity == this.Entity)
                {
                }
                break;
        }
    }
}
