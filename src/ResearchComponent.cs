/*
 * Per-structure research state: SetResearchId loads type, timing, cost and buff from data,
 * StartResearch pays the team's cost and starts the timer, and DoUpdate advances the timer until
 * it reaches ResearchTime. Completion raises the level and broadcasts ResearchCompleted, which
 * this component also observes to turn on its statue effect. Set restores saved progress after the
 * data has been loaded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ResearchComponent : EntityComponentBase {
    public List<ResearchObject> Researches;
    public string ResearchId { get; set; }
    public bool HasResearchIdSet {
        get {
            return !string.IsNullOrEmpty(ResearchId);
        }
    }

    public ResearchType ResearchType { get; set; }
    public float ResearchTime { get; set; }
    public string ResearchCostId { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public float BuffValue { get; set; }       // how much bonus does the player recieve from triggering this research
    public int ResearchLevel { get; set; }
    public float TotalBuffValue {
        get {
            // Level 0 still counts as one, so a BuffValue of 5 gives 5 before any research and 15
            // at level 3.
            return BuffValue * Mathf.Max(1, ResearchLevel);
        }
    }

    public bool HasResearchStarted { get; private set; }

    public bool IsResearchInProgress {
        get {
            return PercentComplete < 1f && HasResearchStarted;
        }
    }

    public bool HasResearched {
        get {
            return ResearchLevel > 0;
        }
    }

    public bool IsResearchComplete {
        get {
            return PercentComplete >= 1f;
        }
    }

    public float PercentComplete {
        get {
            // A zero duration divides by 0.01 instead, and Abs stops a negative duration from
            // giving negative progress; e.g. 5 seconds into a 20 second research gives 0.25.
            float time = (ResearchTime == 0f) ? 0.01f : ResearchTime;
            time = Mathf.Abs(time);
            return ResearchTimer / time;
        }
    }

    public float ResearchTimer { get; private set; }

	// constructor. instantiation of serializable fields should be kept inside constructor
	public ResearchComponent() {
        Researches = new List<ResearchObject>();
	}

	// used to initialize or re-initialize component data values
	public override void Initialize() {
        Researches.Clear();
        ResearchId = null;
        ResearchType = ResearchType.Nothing;
        ResearchTimer = 0;
        Description = "Not Set";

        HasResearchStarted = false;
        ResearchCostId = String.Empty;
        ResearchLevel = 0;
	}

	public override void RegisterEvents() {
        ObserveEvent(EventId.ResearchCompleted);
    }

    public override void OnEvent(EventId eventId, GameEvent args) {
        if (eventId == EventId.ResearchCompleted) {
            // The event is broadcast for every structure, so only the component on the completing
            // entity switches its effect.
            if (args.Entity != null && args.Entity == Entity) {
                ActivateVFXIfResearchComplete();
            }
        }
    }

    private void ActivateVFXIfResearchComplete() {
        if (Entity != null) {
            var go = Utils.FindGameObject(Entity.GO, "Vfx_ActiveStatue");
            if (go != null) {
                // The effect child is shown when progress is at or above 100% and hidden
                // otherwise.
                go.SetActive(IsResearchComplete);
            }
        }
    }

    public bool HasReachedMaxLevel() {
        return ResearchLevel >= DebugEngine.Instance.researchMaxLevel;
    }

    public void SetResearchId(string researchId) {
        ResearchId = researchId;
        ResearchVO vo = BaseVO.GetVO<ResearchVO>(researchId);

        if (vo != null) {
            // Enum.Parse throws if the data's type name is not a ResearchType member.
            ResearchType = (ResearchType)Enum.Parse(typeof(ResearchType), vo.ResearchType);
            ResearchTime = vo.Duration;
            Title = LocalizationManager.Instance.GetString(vo.Title);
            Description = LocalizationManager.Instance.GetString(vo.Description);
            ResearchCostId = vo.CostId;
            BuffValue = vo.Value;
            // Sent only when the data row exists; the research manager uses it to record which
            // research id a structure has claimed.
            Context.Me.EventManager.SendEvent(EventId.StatueResearchIdSet, ResearchId);
        }

    }

    public void StartResearch() {
        // The cost check runs last, so resources are consumed only after the id and level checks
        // pass; if payment fails nothing changes.
        if (! String.IsNullOrEmpty(ResearchCostId) 
            && ! HasReachedMaxLevel() 
            && Context.Me.PlayerContextManager.GetPlayer(Entity.TeamId).ResourceManager.TryConsumingCost(ResearchCostId, null)) {
            HasResearchStarted = true;
            ResearchTimer = 0f;
        }
    }

    public override void DoUpdate(float dt) {
        base.DoUpdate(dt);
        float duration = (ResearchTime == 0f) ? 0.01f : ResearchTime;
        if (HasResearchStarted && ResearchTimer < duration) {
            ResearchTimer += dt;
            if (ResearchTimer >= duration) {
                // Clamping makes PercentComplete exactly 1, so the completion check passes even
                // when dt overshoots.
                ResearchTimer = duration;
                CheckIfResearchCompleted();
            }
        }
    }

    private void CheckIfResearchCompleted() {
        if (PercentComplete >= 1f) {
            // The level rises before the event so listeners see the new level, and clearing the
            // started flag stops timer updates until StartResearch is called again.
            ResearchLevel++;
            HasResearchStarted = false;
            Context.Me.EventManager.SendEvent(EventId.ResearchCompleted, Entity);
        }
    }

    public void Set(string researchId, bool hasStarted, float researchTimer, int researchLevel) {
        // SetResearchId runs first because it refills the data-driven fields; the saved progress
        // and level are then applied on top, and the effect is synced to them.
        SetResearchId(researchId);
        HasResearchStarted = hasStarted;
        ResearchTimer = researchTimer;
        ResearchLevel = researchLevel;
        ActivateVFXIfResearchComplete();
    }
}
