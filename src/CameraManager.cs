/*
 * Switches the main camera between a perspective main-menu view, an orthographic top-down view and
 * a perspective third-person view that trails the selected entity, driven by game events and touch
 * input. OnEvent sends view toggles to the Reset methods, which set the projection, clip planes,
 * transforms and the container's oscillators; DoLateUpdate then keeps the camera following its
 * target every frame. Pan, PanAndZoom, Zoom and minimap drags move the camera directly, always
 * through GetClampedPosition and the zoom limits. The top-down size and position are saved on
 * entering third person and used again on return.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class CameraManager : ManagerBase
{
    #region constants
    private const string CAMERA_NAME = "Main Camera";

    private const float MAIN_MENU_PERSPECTIVE_FOV = 34.9f;
    private const float MAIN_MENU_ORTHOGRAPHIC_SIZE = 8.8f;
    
    /// <summary>
    /// Range that FollowTopDownModePlayer pulls the orthographic size back into while following the
    /// player, narrower than the 5 to 24 pinch and wheel limits below.
    /// </summary>
    private const float MIN_VALID_PLAYER_ORTHOGRAPHIC_SIZE = 8;
    private const float MAX_VALID_PLAYER_ORTHOGRAPHIC_SIZE = 21;
    private const float INTRO_ORTHOGRAPHIC_SIZE = 18f;
    private const float TOPDOWN_ORTHOGRAPHIC_SIZE = 12.5f;
    private const float FOLLOW_PLAYER_ORTHOGRAPHIC_SIZE = 8f;

    private const float MIN_LIMIT_ZOOM_ORTHOGRAPHIC_SIZE = 5;
    private const float MAX_LIMIT_ZOOM_ORTHOGRAPHIC_SIZE = 24;

    private const float ORTHO_NEAR_PLANE = -100f;
    private const float ORTHO_FAR_PLANE = 1000f;
    private const float PERSPECTIVE_NEAR_PLANE = 0.01f;
    private const float PERSPECTIVE_FAR_PLANE = 1000f;
    private const float PERSPECTIVE_FAR_PLANE_LOW_GRAPHICS = 100f;
    #endregion constants
    #region privates

    // Top-down game view camera values
    private readonly Vector3 CAMERA_POSITION = new Vector3(20.7f, 22.46f, 20.45f);
    private readonly Vector3 CAMERA_ROTATION = new Vector3(40f, -135f, 0);

    /// <summary>
    /// The main camera container.
    /// </summary>
    private GameObject cameraContainer;
    /// <summary>
    /// Child of cameraContainer: the view resets place the camera itself, while top-down follow
    /// moves the container.
    /// </summary>
    private GameObject cameraGO;
    private Camera camera;

    private bool isFirstPersonMode;
    /// <summary>
    /// Blocks following, panning, pinching and the top-down size restore while set; the shown code
    /// only ever sets it to false.
    /// </summary>
    private bool isTweening;

    // main menu camera position & rotation coordinates
    private readonly Vector3 CAMERA_POSITION_MAIN_MENU = new Vector3(0f, 5.3f, 9f);
    private readonly Vector3 CAMERA_ROTATION_MAIN_MENU = new Vector3(-6.298f, -180f, 0f);

    /// <summary>
    /// Top-down orthographic size saved when entering third person; any value of zero or below
    /// means none is saved, so the default top-down size is used.
    /// </summary>
    private float lastOrthoSize = -1;
    /// <summary>
    /// Camera position saved when entering third person; Vector3.zero means none is saved and the
    /// fixed CAMERA_POSITION offset is used instead.
    /// </summary>
    private Vector3 lastOrthoCamPos = Vector3.zero;

    #endregion privates
    #region public properties

    public GameObject CameraGO
    {
        get { return cameraGO; }
    }
    #endregion public properties
    #region override methods from ManagerBase
    /// <summary>
    /// Needs a scene object named "CameraContainer" with a "Main Camera" child holding a Camera,
    /// because nothing below checks these lookups for null.
    /// </summary>
    public override void Initialize() 
    {
        isTweening = false;
        cameraContainer = GameObject.Find("CameraContainer");
        cameraGO = Utils.FindGameObject(cameraContainer, CAMERA_NAME);
        camera = cameraGO.GetComponent<Camera>();
        // The animated intro runs only when the intro is wanted and the start menu is not skipped;
        // otherwise the static main-menu view is set.
        if (DebugEngine.Instance.ShouldPlayAppIntro && !DebugEngine.Instance.skipStartMenu)
        {
            ResetCameraToIntroView();
        }
        else
        {
            ResetCameraToMainMenuView();
        }

        isFirstPersonMode = false;

        CheckImageEffects();
    }


    /// <summary>
    /// Turns off the vignette and colour-correction effects if the camera has them, leaving any
    /// missing one untouched.
    /// </summary>
    private void CheckImageEffects()
    {
        var chromVignette = cameraGO.GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>();

        if (chromVignette != null)
        {
            chromVignette.enabled = false;
        }

        var colorCorrectionLookup = cameraGO.GetComponent<UnityStandardAssets.ImageEffects.ColorCorrectionLookup>();
        if (colorCorrectionLookup != null)
        {
            colorCorrectionLookup.enabled = false;
        }
    }

    public override void RegisterEvents()
    {
        // common
        ObserveEvent(EventId.GameViewToggled);
        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.BuildingSpawned);

        // top-down specific 
        ObserveEvent(EventId.UIHeroHUDSelectButtonClicked);
        ObserveEvent(EventId.UIHUDMinimapDragged);
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        switch (eventid)
        {
            case EventId.GameStarted:
                // Zero counts as "none saved", so the first top-down view of a new game uses
                // TOPDOWN_ORTHOGRAPHIC_SIZE rather than a size left from earlier play.
                this.lastOrthoSize = 0;
                break;
            case EventId.GameViewToggled:
                isFirstPersonMode = (args.GameViewType == GameViewType.FirstPersonView);

                // set game camera mode using camera manager
                if (isFirstPersonMode)
                {
                    ResetCameraToFirstPersonView();
                }
                else
                {
                    ResetCameraToTopDownView();
                }

                // Depth of field is only allowed in the third-person view and is always turned off
                // in top-down.
                EnableDepthOfField(isFirstPersonMode);
                break;
            case EventId.UIHeroHUDSelectButtonClicked:
                Entity mainPlayer = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player;
                // Recentres only for a valid, selectable character and only in top-down, so a hero
                // button press in third person does nothing here.
                if (EntityUtils.IsValid(mainPlayer) && EntityUtils.IsSelectable(mainPlayer) && EntityUtils.IsCharacter(mainPlayer))
                {
                    if (Context.Me.GameplayManager.IsTopDownView())
                    {
                        SetCameraTopDownPosition();
                    }
                }
                break;
            case EventId.UIHUDMinimapDragged:
                HandleMinimapDragged(args.Vector3Value);
                break;
            default:
                break;
        }
    }
    #endregion override methods

    #region utilities

    #region camera positioners

    /// <summary>
    /// Resets the camera to the main menu view and tweens the camera
    /// container in from a tilted rotation.
    /// </summary>
    private void ResetCameraToIntroView()
    {
        ResetCameraToMainMenuView();

        // Both oscillators are held off while the tween rotates the container and are turned back
        // on in OnComplete.
        OscillatePosition oscPos = cameraContainer.GetComponent<OscillatePosition>();

        if (oscPos != null)
        {
            oscPos.enabled = false;
        }

        OscillateRotation oscRot = cameraContainer.GetComponent<OscillateRotation>();
        if (oscRot != null)
        {
            oscRot.enabled = false;
        }

        // Starts tilted 10 degrees about x, then eases back to level over 2 seconds after a 0.5
        // second delay.
        cameraContainer.transform.rotation = Quaternion.Euler(10f, 0, 0);

        cameraContainer.transform.DORotate(Vector3.zero, 2f)
            .SetEase(Ease.InOutSine)
            .SetDelay(0.5f)
            .OnComplete(()=>
            {
                if (oscPos != null)
                {
                    oscPos.enabled = true;
                }

                if (oscRot != null)
                {
                    oscRot.enabled = true;
                }
            });
    }

    private void EnableDepthOfField(bool enable)
    {
        // Depth of field ends up on only when enable is true, graphics are advanced and the debug
        // flag is set; every other case turns it off.
        bool isDepthOfFieldEnabled = false;

        if (enable)
        {
            isDepthOfFieldEnabled = DebugEngine.Instance.HasAdvancedGraphics() && DebugEngine.Instance.showDepthOfField;
        }

        // Expects the camera to carry a DepthOfField component, because GetComponent is used
        // without a null check.
        cameraGO.GetComponent<gbFactory.DepthOfField>().enabled = isDepthOfFieldEnabled;
    }

    private void ResetCameraToMainMenuView()
    {
        camera.fieldOfView = MAIN_MENU_PERSPECTIVE_FOV;
        camera.orthographic = false;

        // Asks for depth of field, so the menu shows it under the same graphics and flag
        // conditions as third person.
        EnableDepthOfField(true);

        camera.nearClipPlane = 0.1f;
        camera.farClipPlane = PERSPECTIVE_FAR_PLANE;

        cameraContainer.transform.position = Vector3.zero;
        cameraContainer.transform.rotation = Quaternion.identity;
        cameraContainer.transform.localScale = Vector3.one;

        // Unlike the top-down and third-person views, the menu keeps the container oscillators
        // running.
        OscillatePosition oscPos = cameraContainer.GetComponent<OscillatePosition>();

        if (oscPos != null)
        {
            oscPos.enabled = true;
        }

        OscillateRotation oscRot = cameraContainer.GetComponent<OscillateRotation>();
        if (oscRot != null)
        {
            oscRot.enabled = true;
        }
               
        cameraGO.transform.position = CAMERA_POSITION_MAIN_MENU;
        cameraGO.transform.rotation = Quaternion.Euler(CAMERA_ROTATION_MAIN_MENU);
        cameraGO.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Resets the camera to top-down-gameview position.
    /// </summary>
    private void ResetCameraToTopDownView()
    {
        camera.orthographic = true;

        // Uses the saved size if there is one, else 12.5; while tweening the current size is kept.
        if(!this.isTweening)
            camera.orthographicSize = (lastOrthoSize > 0) ? lastOrthoSize : TOPDOWN_ORTHOGRAPHIC_SIZE;

        SetCameraTopDownPosition();
    }

    /// <summary>
    /// Maps a minimap fraction to a world point: for example fraction (0.5, 0, 0.5) with initial
    /// position (10, y, 10) gives (100, 0, 100), plus CAMERA_POSITION gives (120.7, 22.46, 120.45),
    /// which the clamp leaves as it is.
    /// </summary>
    void HandleMinimapDragged(Vector3 minimapPercentPos)
    {
        if (Context.Me.GameplayManager.IsTopDownView())
        {
            Vector3 cameraInitialPosition = Context.Me.GameplayManager.GameModeObject.GetCameraInitialPosition();
            if (!Context.Me.GameplayManager.GameModeObject.IsCameraStatic())
            {
                cameraInitialPosition.y = 0;

                Vector3 targetMinimapPos = minimapPercentPos * 180;
                Vector3 targetInitialCameraPos = cameraInitialPosition + targetMinimapPos;
                targetInitialCameraPos.y = 0;

                Vector3 cameraTargetPosition = CAMERA_POSITION + targetInitialCameraPos;

                cameraGO.transform.position = GetClampedPosition(cameraTargetPosition);
            }
        }
    }

    /// <summary>
    /// Sets the camera top down position.
    /// </summary>
    private void SetCameraTopDownPosition()
    {
        // Also reached straight from the hero button, so it forces orthographic and the ortho clip
        // planes itself instead of relying on ResetCameraToTopDownView.
        if (camera.orthographic == false)
        {
            camera.orthographic = true;
        }

		camera.nearClipPlane = ORTHO_NEAR_PLANE;
		camera.farClipPlane = ORTHO_FAR_PLANE;
		camera.clearFlags = CameraClearFlags.SolidColor;

        // The container is reset because top-down follow may have moved it, and the camera's own
        // position is set relative to it. A game started during the menu intro stops its tween,
        // whose end would turn the oscillators back on.
        cameraContainer.transform.DOKill();
        cameraContainer.transform.position = Vector3.zero;
        cameraContainer.transform.rotation = Quaternion.identity;
        cameraContainer.transform.localScale = Vector3.one;

        Vector3 cameraInitialPosition = Context.Me.GameplayManager.GameModeObject.GetCameraInitialPosition();
        if (!Context.Me.GameplayManager.GameModeObject.IsCameraStatic())
        {
            cameraInitialPosition.y = 0;

            // When the game mode asks for it and the main player is valid, the ground point
            // becomes the player's position with y cleared.
            bool shouldCenterCameraOnPlayer = false;
            if (Context.Me.GameplayManager.GameModeObject.ShouldCenterCameraOnPlayer())
            {
                Entity me = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player;
                if (EntityUtils.IsValid(me))
                {
                    cameraInitialPosition = me.Position;
                    cameraInitialPosition.y = 0;
                    shouldCenterCameraOnPlayer = true;
                }
            }

            // Centring on the player, or having no saved position, uses the fixed CAMERA_POSITION
            // offset plus the ground point; otherwise the saved absolute position from entering
            // third person is used as it is.
            Vector3 cameraTargetPosition = (shouldCenterCameraOnPlayer || lastOrthoCamPos == Vector3.zero) ? this.CAMERA_POSITION + cameraInitialPosition : lastOrthoCamPos;
            cameraGO.transform.position = GetClampedPosition(cameraTargetPosition);
        }
        else
        {
            // A static camera goes to the mode's initial position as given, y included, only
            // clamped.
            cameraGO.transform.position = GetClampedPosition(cameraInitialPosition);
        }

        cameraGO.transform.rotation = Quaternion.Euler(Context.Me.GameplayManager.GameModeObject.GetCameraInitialRotation());
        cameraGO.transform.localScale = Vector3.one;

        OscillatePosition oscPos = cameraContainer.GetComponent<OscillatePosition>();

        if (oscPos != null)
        {
            oscPos.enabled = false;
        }

        OscillateRotation oscRot = cameraContainer.GetComponent<OscillateRotation>();
        if (oscRot != null)
        {
            oscRot.enabled = false;
        }
    }

    /// <summary>
    /// Resets the camera to a first person view behind player.
    /// </summary>
    private void ResetCameraToFirstPersonView()
    {
        // Saves the top-down size and camera position before leaving orthographic, so
        // ResetCameraToTopDownView and SetCameraTopDownPosition can bring them back.
        this.lastOrthoSize = this.camera.orthographicSize;
        this.lastOrthoCamPos = cameraGO.transform.position;

        camera.orthographic = false;

        camera.fieldOfView = 60;
        camera.nearClipPlane = PERSPECTIVE_NEAR_PLANE;
        // Low graphics draw only to 100 units instead of 1000.
        camera.farClipPlane = DebugEngine.Instance.HasAdvancedGraphics() ? PERSPECTIVE_FAR_PLANE : PERSPECTIVE_FAR_PLANE_LOW_GRAPHICS;
        camera.clearFlags = CameraClearFlags.Skybox;

        // Only the position oscillator is turned off here; the rotation oscillator keeps whatever
        // state it had.
        OscillatePosition oscPos = cameraContainer.GetComponent<OscillatePosition>();

        if (oscPos != null)
        {
            oscPos.enabled = false;
        }
    }

    #endregion camera positioners
    #region update methods

    public override void DoLateUpdate(float dt)
    {
        // Nothing follows while a tween runs; otherwise the current view mode picks the follow
        // routine.
        if (!isTweening)
        {
            if (isFirstPersonMode)
            {
                FollowFirstPersonModePlayer(dt);
            }
            else
            {
                FollowTopDownModePlayer(dt);
            }
        }
    }

    private void FollowTopDownModePlayer(float dt)
    {

        // Runs only with the follow-player debug flag on and a main player present, so the inner
        // repeat of this test is always true and playerPos and camZoom always come from the
        // player.
        if (DebugEngine.Instance.followPlayerTopDownView &&
            Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player != null)
        {
            Vector3 playerPos = Vector3.zero;
            float camZoom = TOPDOWN_ORTHOGRAPHIC_SIZE;

            if (DebugEngine.Instance.followPlayerTopDownView &&
                Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player != null)
            {
                playerPos = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player.Position;
                camZoom = MIN_VALID_PLAYER_ORTHOGRAPHIC_SIZE;
            }

                // The size is left alone while two or more touches are down, so a pinch is not
                // undone mid-gesture.
                if(!Context.Me.PlayerContextManager.GetMainPlayer().InputManager.IsMoreThanOneTouchPresent())
                {
                    camZoom = Mathf.Clamp(camera.orthographicSize, MIN_VALID_PLAYER_ORTHOGRAPHIC_SIZE, MAX_VALID_PLAYER_ORTHOGRAPHIC_SIZE);
                    float t = 0.0f;
                    // With the velocity reset to zero and a 0.1 second smooth time, each call
                    // moves only part of the way: a pinched size of 24 is clamped to 21 and eased
                    // toward it over several frames.
                    camZoom = Mathf.SmoothDamp(camera.orthographicSize, camZoom, ref t, 0.1f);
                    camera.orthographicSize = camZoom;
                }

            Vector3 smoothPosVelocity = Vector3.zero;
            // Moves the container, not the camera, so the camera keeps its local top-down offset
            // while tracking the player.
            playerPos = Vector3.SmoothDamp(cameraContainer.transform.position, playerPos, ref smoothPosVelocity, 0.1f);
            cameraContainer.transform.position = playerPos;
        }
    }

    private void FollowFirstPersonModePlayer(float dt)
    {
        Transform myTransform = null;
        Transform camPosStaticGOTransform = null;

        // Following needs both a selected entity and its camera-position object; if either is
        // missing the camera stays where it is.
        if (Context.Me.SelectionManager.SelectedEntity != null)
        {
            myTransform = Context.Me.SelectionManager.SelectedEntity.transform;
            if (Context.Me.SelectionManager.SelectedEntityCamPosGO != null)
            {
                camPosStaticGOTransform = Context.Me.SelectionManager.SelectedEntityCamPosGO.transform;
            }
        }

        if (myTransform != null && camPosStaticGOTransform != null)
        {
            float thirdPersonCamFollowDistance = DebugEngine.Instance.thirdPersonCamFollowDistance;
            float thirdPersonCamHeight = DebugEngine.Instance.thirdPersonCamHeight;

            // Example: an entity at the origin facing +z, with distance 5 and height 3, gives the
            // target (0, 3, -5).
            Vector3 adaptedTargetPosition = myTransform.position - thirdPersonCamFollowDistance * myTransform.forward + Vector3.up * thirdPersonCamHeight;

            Vector3 smoothPosVelocity = Vector3.zero;
            adaptedTargetPosition = Vector3.SmoothDamp(camera.transform.position, adaptedTargetPosition, ref smoothPosVelocity, 0.12f);

            // Pitch comes from the camera-position object, yaw from the entity, roll is zero; the
            // slerp fraction is 5 times Time.deltaTime, e.g. 0.1 at 0.02 seconds, clamped to 1.
            Quaternion targetCamRotation = Quaternion.Euler(camPosStaticGOTransform.eulerAngles.x, myTransform.eulerAngles.y, 0);
            Quaternion smoothCamRotation = Quaternion.Slerp(camera.transform.rotation, targetCamRotation,
                Mathf.Clamp01(5f * Time.deltaTime));

            camera.transform.position = adaptedTargetPosition;
            camera.transform.rotation = smoothCamRotation;
        }
    }
    #endregion update methods

    #region dragging
    /// <summary>
    /// Pans camera.
    /// </summary>
    /// <param name='oldTouchPosition'>finger or mouse position of the last frame</param>
    /// <param name='newTouchPosition'>finger or mouse position of this frame</param>
    public void Pan(Vector2? oldTouchPosition, Vector2 newTouchPosition)
    {
        // Panning is allowed only in the non-static top-down view when not tweening and not
        // following the player.
        if (!Context.Me.GameplayManager.GameModeObject.IsCameraStatic() && !isTweening &&
            (!isFirstPersonMode &&
             !DebugEngine.Instance.followPlayerTopDownView))
        {
            Vector3 pos = cameraGO.transform.position;
            // Twice the orthographic size over the pixel height turns pixels into world units:
            // size 10 on a 1000 pixel screen makes a 50 pixel drag move 1 unit; a null old
            // position gives a null delta, so no movement.
            Vector2? delta = (oldTouchPosition - newTouchPosition) * camera.orthographicSize / camera.pixelHeight * 2f;
            pos = pos + cameraGO.transform.TransformDirection(delta.GetValueOrDefault());
            cameraGO.transform.position = GetClampedPosition(pos);            
        }
    }

    /// <summary>
    /// Every positioning path runs through here, keeping x and z within -90 to 160 and y within -23
    /// to 100.
    /// </summary>
    private Vector3 GetClampedPosition(Vector3 pos)
    {
        pos.x = Mathf.Clamp(pos.x, -90, 160);
        pos.y = Mathf.Clamp(pos.y, -23f, 100f);
        pos.z = Mathf.Clamp(pos.z, -90, 160);

        return pos;
    }


    /// <summary>
    /// Pan camera and zoom in or out
    /// </summary>
    public void PanAndZoom(Vector2? oldTouchPosition0, Vector2? oldTouchPosition1, Vector2 newTouchPosition0, Vector2 newTouchPosition1, 
        float oldTouchDistance, float newTouchDistance, Vector2 oldTouchVector, Vector2 newTouchVector)
    {
        // Zooming around the finger midpoint: the first pan centres the camera on the old
        // midpoint, the zoom rescales, then the second pan moves it back by the new midpoint's
        // offset at the new size, so the world point under the fingers stays under them.
        if (!Context.Me.GameplayManager.GameModeObject.IsCameraStatic() && !isTweening)
        {
            bool shouldPan = (!isFirstPersonMode &&
                              !DebugEngine.Instance.followPlayerTopDownView);

            Vector2 screenSize = new Vector2(camera.pixelWidth, camera.pixelHeight);

            // do a pan
            if (shouldPan)
            {
                Vector3 pos = cameraGO.transform.position;
                // Old0 + old1 - screenSize is twice the midpoint's offset from the screen centre,
                // and times size over height it becomes that offset in world units; a null old
                // touch makes it null and the pan is skipped.
                Vector2? offset = (oldTouchPosition0 + oldTouchPosition1 - screenSize) * camera.orthographicSize / screenSize.y;
                pos = pos + cameraGO.transform.TransformDirection(offset.GetValueOrDefault());
                cameraGO.transform.position = GetClampedPosition(pos);
            }

            // do a zoom
            if (!DebugEngine.Instance.IsRectSelectionOn)
            {
                // Spreading the fingers shrinks the size: size 10 with the distance going from 200
                // to 400 gives 5, which is also the lower limit.
                camera.orthographicSize *= oldTouchDistance / newTouchDistance;
                camera.orthographicSize = Mathf.Clamp(camera.orthographicSize, MIN_LIMIT_ZOOM_ORTHOGRAPHIC_SIZE, MAX_LIMIT_ZOOM_ORTHOGRAPHIC_SIZE);
            }

            // pan again after zooming
            if (shouldPan)
            {
                // compute new center position
                var center = cameraGO.transform.position;
                center = center - cameraGO.transform.TransformDirection((newTouchPosition0 + newTouchPosition1 - screenSize) * camera.orthographicSize / screenSize.y);
                cameraGO.transform.position = GetClampedPosition(center);
            }
        }
    }

    /// <summary>
    /// Adds the amount directly and clamps to 5 to 24; unlike panning it does not check the view
    /// mode or tweening.
    /// </summary>
    public void Zoom(float amount)
    {
        if (!Context.Me.GameplayManager.GameModeObject.IsCameraStatic())
        {

            camera.orthographicSize += amount;

            camera.orthographicSize = Mathf.Clamp(camera.orthographicSize, MIN_LIMIT_ZOOM_ORTHOGRAPHIC_SIZE, MAX_LIMIT_ZOOM_ORTHOGRAPHIC_SIZE);
        }
    }
    #endregion dragging
    #endregion utilities
}
