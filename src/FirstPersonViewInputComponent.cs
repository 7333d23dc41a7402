/*
 * Turns touch and mouse input into player movement, aiming and target picking on every frame.
 * DoUpdate drives each step in order: a timed raycast from the screen centre that can fire at
 * enemies on its own, then tap detection, then aim, which is skipped on a frame that ends a tap,
 * then movement. There are three trackers, for taps, the left half and the right half, and each
 * keeps its own pressed flag and finger id. A tracker claims a new touch through
 * IsNewTouchAvailable and follows it with IsCurrentTouchStillValid until the finger lifts.
 * Initialize must run before DoUpdate, because it creates the thumbsticks and the hit buffer.
 */
using UnityEngine;


public class FirstPersonViewInputComponent : InputComponentBase
{
    private const float AUTO_SHOOT_TIME = 0.06f;
    private float autoShootTimer;

    private bool isLeftPressed;
    /// <summary>
    /// Finger id held by the left-half tracker, or -1 when it holds none; on desktop the mouse
    /// always uses id 0.
    /// </summary>
    private int leftTouchId;

    private bool isRightPressed;
    private int rightTouchId;

    /// <summary>
    /// The centre raycast runs at most once per interval of this length, not on every frame.
    /// </summary>
    private const float SHOOT_RAYCAST_TIME = 0.05f;
    private float shootRaycastTimer;
    private RaycastHit[] hitResults;

    /// <summary>
    /// Largest finger travel that still counts as a tap, as a fraction of screen height: on a
    /// screen 1080 pixels tall that is 108 pixels.
    /// </summary>
    private const float TAP_THRESHOLD_DIST_RATIO = 0.1f;
    private const float TAP_THRESHOLD_TIME = 0.25f;

    private float tapTimer;
    private Vector2 tapFirstPos;
    private Vector2 tapReleasePos;

    private int touchTapId;
    private bool isTapPressed;

    private object[] shootParams;

    private bool isAutoShootEnabled = true;
    private bool isTapToShootEnabled = true;

    private ThumbstickInputController movementThumbstick;
    private ThumbstickInputController aimThumbstick;
    private enum TouchSide
    {
        Left,
        Right,
        FullScreen
    }

    public override void Initialize()
    {
        // Sentinel values: -1 means no finger and (-1,-1) means no position, which match what the
        // touch helpers return when they find nothing.
        touchTapId = -1;
        isTapPressed = false;
        tapFirstPos = -Vector2.one;
        tapReleasePos = -Vector2.one;
        tapTimer = 0f;

        autoShootTimer = 0f;
        shootRaycastTimer = 0f;

        // reset clicked state
        isLeftPressed = false;
        isRightPressed = false;

        leftTouchId = -1;
        rightTouchId = -1;
        movementThumbstick = new ThumbstickInputController();
        movementThumbstick.ResetPosEveryFrame = false;
        movementThumbstick.IsMoveInput = true;
        movementThumbstick.Sensitivity = 1;
        aimThumbstick = new ThumbstickInputController();
        aimThumbstick.ResetPosEveryFrame = true;


        // One buffer is reused by every raycast, so no array is allocated per call; it stores at
        // most ten hits.
        hitResults = new RaycastHit[10];
    }
    
    public override void DoUpdate(float dt)
    {
        // Nothing runs while the pointer is over a UI button, so pressing a button never starts a
        // move, aim or tap touch.
        if (CanUpdate() && !Utils.IsMouseOverButton())
        {
            ShootRayCast(dt);

            bool isTap;
            DetectTap(dt, out isTap);

            if (!isTap)
                GetPlayerAimInput(dt);

            GetPlayerMoveInput(dt);
        }
    }

    void DetectTap(float dt, out bool tapDetected)
    {
        tapDetected = false;
        InputState state = InputState.None;
        Vector2 screenPosition;
        // The full-screen tracker takes any new touch, so the same finger can also be claimed by
        // the left or right tracker in the same frame.
        if(!isTapPressed)
        {
            if (IsNewTouchAvailable(TouchSide.FullScreen, out touchTapId, out screenPosition))
            {
                state = InputState.Pressed;
                tapFirstPos = screenPosition;
                tapReleasePos = screenPosition;
                isTapPressed = true;
                tapTimer = 0f;
            }
        }
        else
        {
            tapTimer += dt;

            if (IsCurrentTouchStillValid(touchTapId, out screenPosition))
            {
                tapReleasePos = screenPosition;
                state = InputState.Dragged;
            }
            else
            {
                state = InputState.Released;
                touchTapId = -1;
                isTapPressed = false;
            }
        }

        if(state == InputState.Released)
        {
            // Travel runs from the press point to the last position seen, divided by screen height
            // so the threshold works at any resolution.
            float distance = (tapFirstPos - tapReleasePos).magnitude / Screen.height;

            // Example: a release after 0.2 s with 50 pixels of travel on a 1080-pixel screen gives
            // a ratio of 0.046, which is under 0.1, so it counts as a tap; a touch held for 0.3 s
            // never counts.
            if (tapTimer < TAP_THRESHOLD_TIME && distance < TAP_THRESHOLD_DIST_RATIO)
            {
                tapDetected = true;
                TapHandler.Invoke();
                Entity entity = null;
                bool isEnemy;
                RaycastHit hit;
                // The tap fires at whatever is under the crosshair, not at the touched point; the
                // return value is ignored, so entity may be null or not alive.
                IsRayCastEntityFound(ref entity, out isEnemy, out hit);
                ShootEntity(entity, hit);
            }

                
        }
    }

    void ShootEntity(Entity entity, RaycastHit hit)
    {
    }

    void ShootRayCast(float dt)
    {
        shootRaycastTimer += dt;
        if(shootRaycastTimer >= SHOOT_RAYCAST_TIME)
        {
            shootRaycastTimer = 0f;

            Entity entity = null;
            bool enemyFound;
            RaycastHit hit;
            // The interval check above only limits how often the raycast runs. autoShootTimer
            // grows by one frame's dt per raycast, so at 60 fps (dt about 0.0167) it needs four
            // raycasts with an enemy in view before a shot, and its value carries over while no
            // enemy is seen.
            if (IsRayCastEntityFound(ref entity, out enemyFound, out hit) && enemyFound && isAutoShootEnabled)
            {
                autoShootTimer += dt;
                if(autoShootTimer >= AUTO_SHOOT_TIME)
                {
                    autoShootTimer = 0f;
                    ShootEntity(entity, hit);
                }
            }
        }
    }

    bool IsRayCastEntityFound(ref Entity entity, out bool isEnemy, out RaycastHit hit)
    {
        bool found = false;
        isEnemy = false;
        // Only colliders on the Clickable layer, up to 200 units from the camera, are considered.
        LayerMask mask = LayerMask.GetMask("Clickable");
        // The ray passes through the screen centre; integer division drops the half pixel on
        // screens with odd sizes.
        Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
        int hitNo = Physics.RaycastNonAlloc(ray, hitResults, 200f, mask);


        hit = new RaycastHit();
        if(hitNo > 0)
        {
            hit = hitResults[0];
            for (int i = 1; i < hitNo; ++i)
            {
                if (hitResults[i].distance < hit.distance)
                    hit = hitResults[i];
            }

            // The entity is looked up on the root object of the collider, so a hit on any child
            // collider resolves to the same entity.
            var entityRef = hit.collider.transform.root.GetComponent<EntityRef>();
            if (entityRef != null)
            {
                // entity is assigned even if the check below fails, so a caller can receive an
                // invalid or dead entity together with a false result.
                entity = entityRef.Entity;
                if (EntityUtils.IsValidAndAlive(entity))
                {
                    found = true;
                    // isEnemy becomes true when the entity's team matches any enemy team of the
                    // local player; if there are no enemy teams it stays false.
                    var enamyTeams = Context.Me.TeamManager.GetEnemyTeams(Context.Me.PlayerContextManager.LocalPlayerTeamId);
                    for (int i = 0; i < enamyTeams.Count; ++i)
                    {
                        if (entity.TeamId == enamyTeams[i].TeamID)
                        {
                            isEnemy = true;
                            break;
                        }
                    }
                }
            }
        }

        return found;
    }

    void GetPlayerMoveInput(float dt, bool isSingleTapMode = false)
    {
        Vector3 movementVector = Vector3.zero;
        InputState state = InputState.None;
        Vector2 screenPos;
        if (!isLeftPressed)
        {
            if (IsNewTouchAvailable(TouchSide.Left,out leftTouchId, out screenPos))
            {
                state = InputState.Pressed;
                isLeftPressed = true;
            }
        }
        else
        {
            if (IsCurrentTouchStillValid(leftTouchId, out screenPos))
            {
                state = InputState.Dragged;
            }
            else
            {
                state = InputState.Released;
                leftTouchId = -1;
                isLeftPressed = false;
            }
        }

        // The keyboard is used only when no mouse press starts or goes on in the left half.
        // GetAxisRaw gives -1, 0 or 1 per axis, so a diagonal has a length of about 1.41.
        if (Utils.IsEditorOrNonMobilePlatform() && state == InputState.None)
        {
            float horizontal = Input.GetAxisRaw("Horizontal");
            float vertical = Input.GetAxisRaw("Vertical");
            movementVector = isSingleTapMode && Input.GetKey(KeyCode.W) ? new Vector3(0,0,1) : new Vector3(horizontal, 0, vertical);
            Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Move(movementVector, dt);
            return;
        }
        else if(state != InputState.None)
        {
            // Single-tap mode moves straight forward while the finger is down; on release it falls
            // through to the thumbstick.
            if(isSingleTapMode && (state == InputState.Pressed || state == InputState.Dragged)) {
                movementVector = new Vector3(0,0,1);
            }else {
                // The output is normalised, so speed does not depend on how far the finger drags;
                // the stick's y is then mapped to world z.
                movementVector = movementThumbstick.HandleInput(state, screenPos, dt).normalized;
                movementVector = new Vector3(movementVector.x, 0, movementVector.y);
            }
            Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Move(movementVector, dt);
        }
    }

    void GetPlayerAimInput(float dt)
    {
        Vector3 directionVec = Vector3.zero;
        InputState state = InputState.None;
        Vector2 screenPos;
        if (!isRightPressed)
        {
            if (IsNewTouchAvailable(TouchSide.Right, out rightTouchId, out screenPos))
            {
                state = InputState.Pressed;
                isRightPressed = true;
            }
        }
        else
        {
            if (IsCurrentTouchStillValid(rightTouchId, out screenPos))
            {
                state = InputState.Dragged;
            }
            else
            {
                state = InputState.Released;
                rightTouchId = -1;
                isRightPressed = false;
            }
        }

        Utils.IsEditorOrNonMobilePlatform();
        // On Released the stick still receives the state so it can end the drag; on mobile
        // screenPos is (-1,-1) at that point.
        if(state != InputState.None)
        {
            directionVec = aimThumbstick.HandleInput(state, screenPos, dt);
            Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Aim(directionVec, dt);
        }
    }

    bool IsMouseDown()
    {
        return Input.GetMouseButtonDown(0);
    }

    bool IsTouchPosValid(Vector2 touchPosition, TouchSide side)
    {
        float screenCenterX = Screen.width / 2;
        // With integer division a screen 1081 pixels wide has its centre at 540, and x equal to
        // the centre belongs to the left half.
        if((side == TouchSide.Left && touchPosition.x <= screenCenterX) || (side == TouchSide.Right && touchPosition.x > screenCenterX) || side == TouchSide.FullScreen)
        {
            return true;
        }
        return false;
    }

    bool IsNewTouchAvailable(TouchSide side, out int touchId, out Vector2 screenPosition)
    {
        touchId = -1;
        screenPosition = -Vector2.one;
        if (Utils.IsEditorOrNonMobilePlatform())
        {
            // On desktop only the left mouse button starts a touch, with id 0, and
            // IsCurrentTouchStillValid later passes that id to GetMouseButton.
            if (Input.GetMouseButtonDown(0) && IsTouchPosValid(Input.mousePosition, side))
            {
                    screenPosition = Input.mousePosition;
                    touchId = 0;
            }
        }
        else
        {
            // Only touches in the Began phase are taken, and only the first one on the requested
            // side.
            foreach (var touch in Input.touches)
            {
                if(touch.phase == TouchPhase.Began && IsTouchPosValid(touch.position, side))
                {
                    screenPosition = touch.position;
                    touchId = touch.fingerId;
                    break;
                }
            }
        }

        return touchId != -1;
    }

    bool IsCurrentTouchStillValid(int touchId, out Vector2 screenPosition)
    {
        bool found = false;
        screenPosition = -Vector2.one;
        if (Utils.IsEditorOrNonMobilePlatform())
        {
            // The mouse position is reported even after the button is up, so on desktop a Released
            // state carries the real cursor position.
            found = Input.GetMouseButton(touchId);
            screenPosition = Input.mousePosition;
        }
        else
        {
            foreach (var touch in Input.touches)
            {
                if(touch.fingerId == touchId)
                {
                    // A finger that has ended, was cancelled or is no longer listed counts as
                    // gone, and the caller then reports Released.
                    if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
                    {
                        screenPosition = touch.position;
                        found = true;
                        break;
                    }
                }
            }
        }

        return found;
    }
}
