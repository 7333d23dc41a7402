/*
 * Keeps the local team's accumulated research bonuses, either global per research type or per unit
 * tag, and answers how much bonus applies to a given entity. It fills these totals from
 * ResearchCompleted events raised by research components and from certain local buildings being
 * created or dying, and it tracks which research ids structures have claimed. Each addition also
 * broadcasts a type-specific completed event so other systems can reapply bonuses. Initialize must
 * run before events arrive, and Save and Load write and read the totals in a matching order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResearchManager : ManagerBase, ISaveable {
    /// <summary>
    /// Per-tag totals; the list keeps the order in which research types were first added, and Save
    /// uses that order.
    /// </summary>
    private class TagResearchObject {
        public Dictionary<int, float> ResearchDict;
        public List<int> ResearchList;

        public TagResearchObject() {
            ResearchDict = new Dictionary<int, float>();
            ResearchList = new List<int>();
        }
    }

    private Dictionary<int, float> globalResearchDict;
    private List<int> researchList;

    private Dictionary<string, TagResearchObject> tagResearchDict;
    private List<string> tagsList;

    private HashSet<string> researchIdStatueSet;

    public readonly string[] RESEARCH_LIST = {"res_attackPower", "res_buildingHP", "res_unitSpeed", "res_maxResourceCap"};

    public ResearchManager() {
        globalResearchDict = new Dictionary<int, float>();
        researchList = new List<int>();

        // Every ResearchType value, including Nothing, gets a zero entry, so the global dictionary
        // has a key for every defined type and researchList fixes the order Save writes them in.
        foreach (ResearchType researchType in Enum.GetValues(typeof(ResearchType))) {
            int researchTypeValue = (int)researchType;
            globalResearchDict.Add(researchTypeValue, 0f);
            researchList.Add(researchTypeValue);
        }
    }

    public override void Initialize() {
        // Values are zeroed but the keys stay, while tag totals and claimed ids are rebuilt from
        // empty.
        for (int i = 0; i<researchList.Count; i++) {
            int researchType = researchList[i];
            globalResearchDict[researchType] = 0f;
        }

        researchIdStatueSet = new HashSet<string>();
        tagResearchDict = new Dictionary<string, TagResearchObject>();
        tagsList = new List<string>();
    }

    public override void RegisterEvents() {
        ObserveEvent(EventId.ResearchCompleted);
        ObserveEvent(EventId.StatueResearchIdSet);
        ObserveEvent(EventId.EntityInitialized);
        ObserveEvent(EventId.EntityDied);
    }

    public override void OnEvent(EventId eventId, GameEvent args) {
        switch (eventId) {
            case EventId.ResearchCompleted: {
                if (EntityUtils.IsValid(args.Entity) && args.Entity.Has<ResearchComponent>(ComponentType.ResearchComponent))
                    HandleResearchCompleted(args.Entity);
                break;
            }
            case EventId.StatueResearchIdSet: {
                string researchId = args.StringValue;
                // A second structure claiming the same id is logged as an error, but nothing else
                // is blocked.
                if (! researchIdStatueSet.Contains(researchId)) {
                    researchIdStatueSet.Add(researchId);
                }
                else {
                    Debug.LogErrorFormat("Multiple research structures built for research Id: {0}", researchId);
                }
                break;
            }
            case EventId.EntityInitialized: {
                // Buildings initialized before the game has started add no bonus, while deaths
                // always subtract.
                if (args.Entity != null && Context.Me.GameplayManager.HasGameStarted()) {
                    HandleBuildingsCreatedDestroyed(args.Entity, true);
                }
                break;
            }
            case EventId.EntityDied: {
                if (args.Entity != null) {
                    HandleBuildingsCreatedDestroyed(args.Entity, false);
                }
                break;
            }
        }
    }

    private void HandleBuildingsCreatedDestroyed(Entity entity, bool isInitialized) {
        if (EntityUtils.IsBuilding(entity)) {
            // Only the local team's buildings change bonuses.
            if (entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId) {
                BuildingComponent building = entity.Get<BuildingComponent>(ComponentType.BuildingComponent);

                if (building.BuildingType == BuildingType.Barracks) {
                    // Building adds and losing removes the same amount, so a barracks built and
                    // then destroyed nets zero; the message puts the sign ({2}) before the
                    // magnitude ({1}), giving e.g. "barracks created: +0.1 unit attack".
                    float buffValue = isInitialized ? 0.1f : -0.1f;
                    HandleResearchCompleted(ResearchType.IncreaseUnitAttack, buffValue, null);
                    Context.Me.EventManager.SendEvent(EventId.BuildingBuffGranted, string.Format("barracks {0}: {2}{1} unit attack", (isInitialized ? "created" : "destroyed"), Mathf.Abs(buffValue), buffValue > 0 ? "+" : "-"));
                }
                else if (building.BuildingType == BuildingType.SiegeShop) {
                    float buffValue = isInitialized ? 2f : -2f;
                    // The tag limits the health bonus to entities whose data lists the Siege tag.
                    HandleResearchCompleted(ResearchType.IncreaseUnitHealth, buffValue, "Siege");
                    Context.Me.EventManager.SendEvent(EventId.BuildingBuffGranted, string.Format("siege shop {0}: {2}{1} catapult health", (isInitialized ? "created" : "destroyed"), Mathf.Abs(buffValue), buffValue > 0 ? "+" : "-"));
                }
                else if (building.BuildingType == BuildingType.MageHouse) {
                    float buffValue = isInitialized ? 2 : -2f;
                    HandleResearchCompleted(ResearchType.IncreaseUnitHealth, buffValue, "Mage");
                    // Only the destroyed message gets the extra sentence; a created mage house
                    // passes an empty string for {3}.
                    Context.Me.EventManager.SendEvent(EventId.BuildingBuffGranted, string.Format("mage house {0}: {2}{1} mage health. {3}", (isInitialized ? "created" : "destroyed"), Mathf.Abs(buffValue), buffValue > 0 ? "+" : "-", isInitialized ? String.Empty : "kills enemies near village fire."));
                }
            }
        }
    }

    public bool HasResearchAlreadyClaimedByAStatue(string researchId) {
        return researchIdStatueSet.Contains(researchId);
    }

    private void HandleResearchCompleted(Entity entity) {
        ResearchComponent research = entity.Get<ResearchComponent>(ComponentType.ResearchComponent);
        // Uses BuffValue, not TotalBuffValue, so each completed level adds one BuffValue; three
        // completions at 5 give 15, which matches the component's TotalBuffValue at level 3.
        HandleResearchCompleted(research.ResearchType, research.BuffValue, null);
    }

    // when a statue is completed, it will add to this dictionary
    // any new research completed, it will alter the this dictionary
    // when player reconnects, we need to preload the values from this dictionary
    // otherwise it's starting from a clean slate
    private void HandleResearchCompleted(ResearchType researchType, float buffValue, string tag) {
        bool isCorrupted = false;
        EventId eventId = EventId.Nothing;

        switch (researchType) {
            case ResearchType.IncreaseBuildingHitPoints: {
                eventId = EventId.ResearchBuildingHitPointsCompleted;
                break;
            }
            case ResearchType.IncreaseUnitSpeed: {
                eventId = EventId.ResearchMovementSpeedCompleted;
                break;
            }
            case ResearchType.IncreaseUnitHealth: {
                eventId = EventId.ResearchIncreaseHealthCompleted;
                break;
            }
            case ResearchType.IncreaseMaxResourceCap: {
                eventId = EventId.ResearchMaxResourceCapCompleted;
                break;
            }
            // Unit attack is still accumulated below but raises no event.
            case ResearchType.IncreaseUnitAttack: {
                // do nothing
                break;
            }
            // Any other type, including Nothing, is logged and its value is dropped.
            default: {
                isCorrupted = true;
                Debug.LogErrorFormat("Research not found: {0}", researchType);
                break;
            }
        }

        if (! isCorrupted) {
            // A null or empty tag means the bonus applies to every unit of the team.
            if (string.IsNullOrEmpty(tag)) {
                globalResearchDict[(int)researchType] += buffValue;
            }
            else {
                AddTagSpecificResearch(researchType, buffValue, tag);
            }

            if (eventId != EventId.Nothing) {
                // The tag is passed along (null for global) so listeners can tell which units the
                // change concerns.
                Context.Me.EventManager.SendEventString(eventId, tag);
            }
        }
    }

    private void AddTagSpecificResearch(ResearchType researchType, float buffValue, string tag) {
        if (string.IsNullOrEmpty(tag)) {
            Debug.LogErrorFormat("Tag is invalid for research type: {0}", researchType);
            return;
        }

        TagResearchObject tagResearch = null;
        // Tags and their research types are created on first use and appended to the order lists
        // that Save walks.
        if (! tagResearchDict.ContainsKey(tag)) {
            tagResearch = new TagResearchObject();
            tagResearchDict.Add(tag, tagResearch);
            tagsList.Add(tag);
        }

        tagResearch = tagResearchDict[tag];
        if (! tagResearch.ResearchDict.ContainsKey((int)researchType)) {
            tagResearch.ResearchDict.Add((int)researchType, 0f);
            tagResearch.ResearchList.Add((int)researchType);
        }
        // Values add up, so a negative buff from a lost building brings the total back down.
        tagResearch.ResearchDict[(int)researchType] += buffValue;
    }

    public float GetGlobalResearchValue(ResearchType researchType, Entity entity) {
        float result = 0f;

        // Entities of other teams get 0, with no global bonus either.
        if (entity != null && entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId) {
            if (entity.Has<EntityComponent>(ComponentType.EntityComponent)) {
                EntityVO vo = entity.Get<EntityComponent>(ComponentType.EntityComponent).VO;
                if (vo.TagList != null && vo.TagList.Count > 0) {
                    // Each tag on the entity adds its own total; e.g. a Mage-tagged unit with 2
                    // tag health and 5 global health gets 7.
                    for (int i = 0; i < vo.TagList.Count; i++) {
                        string tag = vo.TagList[i];
                        if (tagResearchDict.ContainsKey(tag)) {
                            TagResearchObject tagResearch = tagResearchDict[tag];
                            if (tagResearch.ResearchDict.ContainsKey((int)researchType)) {
                                result += tagResearch.ResearchDict[(int)researchType];
                            }
                        }
                    }
                }
            }

            result += GetGlobalResearchValue(researchType);
        }

        return result;
    }

    public float GetGlobalResearchValue(ResearchType researchType) {
        // Keys exist for all enum values from the constructor; a cast value outside the enum
        // throws KeyNotFoundException.
        return globalResearchDict[(int)researchType];
    }

    public void Load(ES2Reader reader) {
        // The layout matches Save: a count of type/value pairs for the global totals, then, for
        // each tag, its name, a count and its type/value pairs.
        int researchCount = reader.Read<int>();
        for (int i = 0; i<researchCount; i++) {
            int researchType = reader.Read<int>();
            float researchTotalValue = reader.Read<float>();
            // Assigned by key, so a saved type is restored even if it is absent, and existing
            // types not in the save keep their current value.
            globalResearchDict[researchType] = researchTotalValue;
        }

        // Tag data is replaced rather than merged, and AddTagSpecificResearch rebuilds it from
        // zero in the saved order, so a later Save writes the same layout.
        tagsList = new List<string>();
        tagResearchDict = new Dictionary<string, TagResearchObject>();

        int tagResearchCount = reader.Read<int>();
        for (int i = 0; i < tagResearchCount; i++) {
            string tag = reader.Read<string>();

            int researchSpecificCount = reader.Read<int>();
            for (int j = 0; j < researchSpecificCount; j++) {
                int researchType = reader.Read<int>();
                float researchTotalValue = reader.Read<float>();

                AddTagSpecificResearch((ResearchType)researchType, researchTotalValue, tag);
            }
        }
    }

    public void Save(ES2Writer writer) {
        // Every type in researchList is written, zero or not, so the count always equals the
        // number of enum values.
        writer.Write(researchList.Count);
        for (int i = 0; i<researchList.Count; i++) {
            int researchType = researchList[i];
            writer.Write(researchType);
            writer.Write(globalResearchDict[researchType]);
        }

        writer.Write(tagsList.Count);
        for (int i = 0; i < tagsList.Count; i++) {
            string tag = tagsList[i];
            TagResearchObject research = tagResearchDict[tag];
            writer.Write(tag);

            writer.Write(research.ResearchList.Count);
            for (int j = 0; j < research.ResearchList.Count; j++) {
                int researchType = research.ResearchList[j];
                writer.Write(researchType);
                writer.Write(research.ResearchDict[researchType]);
            }
        }
    }
}
