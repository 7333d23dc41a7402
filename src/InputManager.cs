/*
 * The input of one human side, added only to a human player's context. It owns one input
 * component per camera view, each reading the pointer only while its view is the current one, and
 * answers touch queries from the component of the current view. Input is read only when this side
 * is the local player, so the second human side of a multiplayer match stays quiet. Unity's input
 * buttons become game events here: Cancel while a game runs, even paused, and Fire1 (not on a UI
 * button) and Fire2 during play. On desktop the mouse wheel zooms the top-down camera.
 */
using UnityEngine;

public class InputManager : ManagerBase
{
    public TeamID TeamId { get; private set; }

    private TopDownViewInputComponent topDownViewInputComponent;
    private FirstPersonViewInputComponent firstPersonViewInputComponent;

    public override void OnAddedToContainer(GameObject parentGO)
    {
        base.OnAddedToContainer(parentGO);

        topDownViewInputComponent = Add<TopDownViewInputComponent>(ComponentType.TopDownViewInputComponent);
        topDownViewInputComponent.Setup(this, GameViewType.TopDownView);

        firstPersonViewInputComponent = Add<FirstPersonViewInputComponent>(ComponentType.FirstPersonViewInputComponent);
        firstPersonViewInputComponent.Setup(this, GameViewType.FirstPersonView);
    }

    public void Setup(TeamID teamId)
    {
        TeamId = teamId;
    }

    public bool IsLocalInput()
    {
        return TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId;
    }

    public bool IsMoreThanOneTouchPresent()
    {
        return GetCurrentInputComponent().IsMoreThanOneTouchPresent();
    }

    private InputComponentBase GetCurrentInputComponent()
    {
        if (Context.Me.GameplayManager.IsThirdPersonView())
        {
            return firstPersonViewInputComponent;
        }
        return topDownViewInputComponent;
    }

    public override void DoUpdate(float dt)
    {
        base.DoUpdate(dt);

        if (!IsLocalInput() || !Context.Me.IsGameplayActive())
        {
            return;
        }

        if (Utils.IsEditorOrNonMobilePlatform() && Context.Me.GameplayManager.IsTopDownView())
        {
            float wheel = Input.GetAxis("Mouse ScrollWheel");
            if (wheel != 0f)
            {
                Context.Me.CameraManager.Zoom(-Mathf.Sign(wheel) * DebugEngine.Instance.standaloneZoomAmountMouseWheel);
            }
        }
    }

    /// <summary>
    /// Runs while paused too, so Cancel can close the pause popup again.
    /// </summary>
    public override void DoAlwaysOnUpdate(float dt)
    {
        base.DoAlwaysOnUpdate(dt);

        if (!IsLocalInput() || !Context.Me.IsGameActive)
        {
            return;
        }

        if (Input.GetButtonDown("Cancel"))
        {
            Context.Me.EventManager.SendEvent(EventId.ButtonUnityInputCancelPressed);
        }

        if (!Context.Me.IsGameplayActive())
        {
            return;
        }

        if (Input.GetButtonDown("Fire1") && !Utils.IsMouseOverButton())
        {
            Context.Me.EventManager.SendEvent(EventId.ButtonUnityInputFire1Pressed);
        }

        if (Input.GetButtonDown("Fire2"))
        {
            Context.Me.EventManager.SendEvent(EventId.ButtonUnityInputFire2Pressed);
        }
    }
}
