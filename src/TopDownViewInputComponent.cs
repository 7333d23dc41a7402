/*
 * Turns mouse or touch input into camera control and map taps for a top-down view. Each frame
 * DoUpdate first tracks the press-hold-release cycle that decides between a tap and a drag. It
 * then compares this frame's touch positions with those saved last frame. One touch pans the
 * camera or, with rectangle selection on, drives the UI selection box, and two touches pan and
 * zoom together. In the editor or on non-mobile platforms, the left mouse button acts as the first
 * touch and holding Left Alt adds a simulated second touch.
 */
using UnityEngine;

public class TopDownViewInputComponent : InputComponentBase
{
    /// <summary>
    /// Last frame's touch positions: both null means no gesture, and slot 1 null means a
    /// single-touch gesture.
    /// </summary>
    private Vector2? [] oldTouchPositions = new Vector2?[2];

    private Vector2 simulatedSecondTouch;
    private bool isSimulatedSecondTouchPresent;

    private bool hadMultipleTouchesPresent;

	/// <summary>
	/// A press counts as a tap only if it is released within 0.25 seconds and moves less than 0.1
	/// of the screen height.
	/// </summary>
	private const float TAP_DRAG_SENSITIVITY = 0.008f;
	private const float TAP_THRESHOLD_TIME = 0.25f;
    private const float TAP_THRESHOLD_DIST_RATIO = 0.1f;
	private Vector3 tapPressedPos;
	private Vector3 tapDragStartedPos;
	private Vector3 tapReleasedPos;
	private float tapTimer;
	private bool isTouchingScreen;

	private Vector2 oldTouchVector;
	private float oldTouchDistance;

    public override void Initialize()
    {
    }

    private bool IsEditorOrNonMobilePlatform()
    {
        return Utils.IsEditorOrNonMobilePlatform();
    }

    public override void DoUpdate(float dt)
    {
        if (!CanUpdate())
        {
            return;
        }

        if (IsEditorOrNonMobilePlatform())
        {
            if (Input.GetKeyDown(KeyCode.LeftAlt))
            {
                // The simulated second touch sits at screen position (0,0), so the pointer's
                // distance to that point stands in for the two-finger spread.
                simulatedSecondTouch = Vector2.zero;
                isSimulatedSecondTouchPresent = true;
            }
            else
            {
                isSimulatedSecondTouchPresent = Input.GetKey(KeyCode.LeftAlt);
            }
        }

        bool handledTap = false;
        // && binds tighter than ||, so this means a mouse button going down in the editor or on
        // non-mobile platforms, or the first touch just beginning. A press that
        // Utils.IsMouseOverButton reports as over a button starts no tap.
        if (IsEditorOrNonMobilePlatform() && Input.GetMouseButtonDown(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            if (!Utils.IsMouseOverButton())
            {
                HandlePress();
            }
        }
        else if (isTouchingScreen)
        {
            // tapTimer only advances while a press is held.
            tapTimer += dt;
            if (this.tapTimer >= TAP_THRESHOLD_TIME)
            {
                HandleDrag();
            }

            if (IsEditorOrNonMobilePlatform() && Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                handledTap = HandleRelease();

                // A release that was not a tap ends a rectangle selection. After a multi-touch
                // gesture, this happens only once every finger has lifted.
                if (!handledTap && DebugEngine.Instance.IsRectSelectionOn)
                {
                    if (!hadMultipleTouchesPresent || hadMultipleTouchesPresent && IsNoTouchPresent())
                    {
                        Context.Me.UIManager.HandleRelease(tapPressedPos, tapReleasedPos);
                    }
                }
            }
        }

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Canceled)
            {
                HandleTouchCancel();
            }
        }

        // Clearing after a tap keeps the next single-touch frame from panning off a stale
        // position.
        if ((IsNoTouchPresent() || handledTap))
        {
            oldTouchPositions[0] = null;
            oldTouchPositions[1] = null;
        }
        else if (IsOnlyOneTouchPresent())
        {
            // Panning needs a previous single-touch position. The first frame of one touch, or of
            // one touch left after two, only records the position so the camera does not jump.
            if (oldTouchPositions[0] != null && oldTouchPositions[1] == null)
            {
                Vector2 newTouch0 = GetFirstTouchPosition();
                if (isTouchingScreen)
                {
                    if (DebugEngine.Instance.IsRectSelectionOn)
                    {
                        // tapDragStartedPos moves only once the press has lasted 0.25 seconds, so
                        // until then the box spans from the press point to itself.
                        Context.Me.UIManager.HandleDrag(tapPressedPos, tapDragStartedPos);
                    }
                    else
                    {
                        Context.Me.CameraManager.Pan(oldTouchPositions[0].Value, newTouch0);
                    }
                }
                oldTouchPositions[0] = newTouch0;
            }
            else
            {
                oldTouchPositions[0] = GetFirstTouchPosition();
                oldTouchPositions[1] = null;
            }
        }
        else 
        {
            // 2 touches
            if (oldTouchPositions[1] == null)
            {
                // The first frame with two touches only stores the baseline vector and distance
                // for later PanAndZoom calls.
                oldTouchPositions[0] = GetFirstTouchPosition();
                oldTouchPositions[1] = GetSecondTouchPosition();
                oldTouchVector = oldTouchPositions[0].Value - oldTouchPositions[1].Value;
                oldTouchDistance = oldTouchVector.magnitude;
            }
            else
            {
                Vector2[] newTouchPositions = {GetFirstTouchPosition(), GetSecondTouchPosition()};
                Vector2 newTouchVector = newTouchPositions[0] - newTouchPositions[1];
                float newTouchDistance = newTouchVector.magnitude;
                Context.Me.CameraManager.PanAndZoom(oldTouchPositions[0].Value, oldTouchPositions[1].Value, newTouchPositions[0], newTouchPositions[1], oldTouchDistance, newTouchDistance, oldTouchVector, newTouchVector);
                oldTouchPositions[0] = newTouchPositions[0];
                oldTouchPositions[1] = newTouchPositions[1];
                oldTouchVector = newTouchVector;
                oldTouchDistance = newTouchDistance;
            }
        }

        // Read on the next release to tell whether a multi-touch gesture came before it.
        hadMultipleTouchesPresent = IsMoreThanOneTouchPresent();
    }

    private void HandlePress()
    {
        // Tap bookkeeping reads Input.mousePosition for both mouse and touch presses.
        tapPressedPos = Input.mousePosition;
        tapDragStartedPos = tapPressedPos;
        tapReleasedPos = tapPressedPos;
        tapTimer = 0;
        isTouchingScreen = true;
    }

    private void HandleDrag()
    {
        Vector3 currentDragPos = Input.mousePosition;
        if (this.tapTimer >= TAP_THRESHOLD_TIME)
        {
            Vector3 drag = (tapDragStartedPos - currentDragPos).normalized * Screen.dpi * TAP_DRAG_SENSITIVITY;
        }
        tapDragStartedPos = currentDragPos;
    }

    private bool HandleRelease()
    {
        bool isTap = false;
        tapReleasedPos = Input.mousePosition;
        // For example, on a 1080-pixel-tall screen the press must move under 108 pixels and last
        // under 0.25 seconds to count as a tap.
        float distRatio = (tapPressedPos - tapReleasedPos).magnitude / Screen.height;
        if (tapTimer < TAP_THRESHOLD_TIME && distRatio < TAP_THRESHOLD_DIST_RATIO)
        {
            isTap = true;
            TapHandler();
        }

        tapTimer = 0;
        isTouchingScreen = false;
		
		return isTap;
    }

    private void HandleTouchCancel()
    {
        // A cancelled touch resets tap state without calling TapHandler or the UI selection.
        tapPressedPos = Vector2.zero;
        tapDragStartedPos = tapPressedPos;
        tapReleasedPos = tapPressedPos;
    	tapTimer = 0;
        isTouchingScreen = false;
    }

    #region Utility

    public override bool IsNoTouchPresent()
    {
        return Input.touchCount == 0 && !IsMouseClickPresent();
    }

    public override bool IsOnlyOneTouchPresent()
    {
        // The held mouse button counts as one touch without Left Alt and as two with it.
        return Input.touchCount == 1 || (IsMouseClickPresent() && !isSimulatedSecondTouchPresent);
    }

    public override bool IsMoreThanOneTouchPresent()
    {
        return Input.touchCount > 1 || (IsMouseClickPresent() && isSimulatedSecondTouchPresent);
    }

    private bool IsMouseClickPresent()
    {
        return IsEditorOrNonMobilePlatform() && Input.GetMouseButton(0);
    }

    private Vector2 GetFirstTouchPosition()
    {
        if (Input.touchCount > 0)
        {
            return Input.GetTouch(0).position;
        }
        if (IsEditorOrNonMobilePlatform())
        {
            return (Vector2) Input.mousePosition;
        }
        // Fallback for a call with no touch on a mobile platform.
        Debug.LogError("Cannot find first touch!");
        return Vector2.zero;
    }

    private Vector2 GetSecondTouchPosition()
    {
        if (Input.touchCount > 1)
        {
            return Input.GetTouch(1).position;
        }
        if (IsEditorOrNonMobilePlatform())
        {
            return simulatedSecondTouch;
        }
        Debug.LogError("Cannot find second touch!");
        return Vector2.zero;
    }
    #endregion
}
