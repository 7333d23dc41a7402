/*
 * Turns press, drag and release states for one on-screen thumbstick into a movement delta,
 * returning zero for every state except Dragged. When IsMoveInput is set, each state also
 * broadcasts a matching movement-thumbstick event carrying the screen position.
 */
using DG.Tweening;
using UnityEngine;

public class ThumbstickInputController
{
    private float sensitivity = 200.0f;
    
    private Vector3 firstPressPos;
    private Vector3 currentPressPos;

    public float Sensitivity
    {
        get { return sensitivity; }
        set { sensitivity = value;}
    }

    public bool ResetPosEveryFrame { get; set; }

    public bool IsMoveInput { get; set; }

    public Vector3 HandleInput(InputState inputState, Vector2 screenPosition, float dt)
    {
        Vector3 delta = Vector3.zero;

        switch (inputState)
        {
            case InputState.Pressed:
            {
                firstPressPos = screenPosition;
                if (IsMoveInput)
                {
                    Context.Me.EventManager.SendEvent(EventId.MovementThumbstickPressed, (Vector3)screenPosition);
                }
            } 
            break;
            case InputState.Dragged:
            {
                currentPressPos = screenPosition;
                delta = currentPressPos - firstPressPos;
                // Scaling by screen height makes the delta independent of resolution: a 100-pixel
                // drag on a 1000-pixel-tall screen at sensitivity 200 gives a length of 20.
                delta *= sensitivity / Screen.height;
                // With ResetPosEveryFrame the delta is the movement since the last frame;
                // otherwise it stays the offset from the press point.
                if (ResetPosEveryFrame)
                {
                    firstPressPos = currentPressPos;
                }
                if (IsMoveInput)
                {
                    Context.Me.EventManager.SendEvent(EventId.MovementThumbstickDragged, (Vector3)screenPosition);
                }
            } 
            break;
            case InputState.Released:
            {
                firstPressPos = Vector3.zero;
                if (IsMoveInput)
                {
                    Context.Me.EventManager.SendEvent(EventId.MovementThumbstickReleased, (Vector3)screenPosition);
                }
            } 
            break;
        }

        return delta;
    }
}
