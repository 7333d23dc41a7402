/*
 * Gives one player an AI driven by a NodeCanvas behaviour tree. Setup builds a child object under
 * the player's GameObject that holds a tree owner and a blackboard exposing the PlayerContext,
 * with no tree assigned yet. When the game-started event arrives and the game mode asks for AI,
 * the mode's named tree asset is loaded, cloned and started on repeat. Setup must run before the
 * event or Destroy, since both use BehaviourTreeOwner.
 */
using NodeCanvas.BehaviourTrees;
using NodeCanvas.Framework;
using UnityEngine;

public class AIPlayerManager : ManagerBase
{
    // PROPERTIES: ----------------------------------------------------------------------------------

    public TeamID TeamId { get; private set; }
    public PlayerContext PlayerContext { get; private set; }
    public BehaviourTreeOwner BehaviourTreeOwner { get; private set; }
    public GameObject BehaviourTreeGO { get; private set; }
    public bool IsEnabled { get; private set; }

    // PUBLIC METHODS: ------------------------------------------------------------------------------

    public void Setup(TeamID teamId, PlayerContext playerContext, bool isEnabled)
    {
        TeamId = teamId;
        PlayerContext = playerContext;
        IsEnabled = isEnabled;

        GameObject behaviourTreeGO = new GameObject("AIManagerComponents");
        // Parenting under the player's GameObject keeps these components with that player in the
        // scene hierarchy.
        behaviourTreeGO.transform.SetParent(playerContext.GO.transform);
        BehaviourTreeOwner = behaviourTreeGO.AddComponent<BehaviourTreeOwner>();

        Blackboard blackboard = behaviourTreeGO.AddComponent<Blackboard>();
        // Tree nodes reading the blackboard variable named PlayerContext get this player's
        // context.
        blackboard.AddVariable("PlayerContext", typeof(PlayerContext));
        blackboard.SetValue("PlayerContext", PlayerContext);

        BehaviourTreeOwner.blackboard = blackboard;
        if (BehaviourTreeOwner.behaviour != null)
        {
            Object.Destroy(BehaviourTreeOwner.behaviour);
        }

        BehaviourTreeOwner.repeat = true;
        BehaviourTreeGO = behaviourTreeGO;
    }

    public override void Destroy()
    {
        // The assigned tree is a clone made in OnEvent, so it is destroyed here along with the
        // manager.
        if (BehaviourTreeOwner.behaviour != null)
        {
            Object.Destroy(BehaviourTreeOwner.behaviour);
        }

        base.Destroy();
    }

    // OBSERVER: ------------------------------------------------------------------------------------

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.GameStarted);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:

                // Game modes without AI leave the owner idle with no tree.
                if (!Context.Me.GameplayManager.GameModeObject.ShouldUseAIManager())
                {
                    return;
                }
                string aiBehaviourName = Context.Me.GameplayManager.GameModeObject.GetAIBehaviourName();
                if (!string.IsNullOrEmpty(aiBehaviourName))
                {
                    // Instantiate gives this player its own copy, so running the tree does not
                    // alter the loaded asset.
                    BehaviourTreeOwner.behaviour = Object.Instantiate(Resources.Load<BehaviourTree>(aiBehaviourName));
                    BehaviourTreeOwner.repeat = true;
                    BehaviourTreeOwner.StartBehaviour();
                }
                break;
        }
    }

    // MANAGER: -------------------------------------------------------------------------------------

    public override void DoUpdate(float dt)
    {

    }
}
