/*
 * Lets the player drag on the HUD minimap to move the top-down camera. Setup hooks the minimap
 * image: while the left mouse button or a finger that went down on the image stays down, each
 * frame sends UIHUDMinimapDragged with the pointer's place on the image as a fraction of its
 * width (x) and height (z), 0 to 1, which CameraManager turns into a camera position. The image's
 * screen rect comes from its RectTransform on a screen-space canvas; a hidden image gets no frame
 * update.
 */
using UnityEngine;

public class MinimapController
{
    private RectTransform minimapRect;
    private bool isDragging;

    public void Setup(GameObject minimapImage)
    {
        minimapRect = minimapImage.transform as RectTransform;
        minimapImage.AddComponent<DragReceiver>().Controller = this;
    }

    private void Update()
    {
        if (!Context.Me.IsGameplayActive())
        {
            isDragging = false;
            return;
        }

        bool isPressed = Input.touchCount > 0 || Input.GetMouseButton(0);
        if (!isPressed)
        {
            isDragging = false;
            return;
        }

        Vector2 pointer = Input.touchCount > 0 ? Input.GetTouch(0).position : (Vector2)Input.mousePosition;
        Vector3 fraction;
        bool isInside = TryGetFraction(pointer, out fraction);

        // A drag starts only with a press on the image, and then follows the pointer even outside.
        bool isNewPress = Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began);
        if (isNewPress)
        {
            isDragging = isInside;
        }

        if (isDragging)
        {
            fraction.x = Mathf.Clamp01(fraction.x);
            fraction.z = Mathf.Clamp01(fraction.z);
            Context.Me.EventManager.SendEvent(EventId.UIHUDMinimapDragged, fraction);
        }
    }

    private bool TryGetFraction(Vector2 pointer, out Vector3 fraction)
    {
        fraction = Vector3.zero;

        Rect rect = minimapRect.rect;
        Vector3 scale = minimapRect.lossyScale;
        Vector3 pivotPos = minimapRect.position;
        float width = rect.width * scale.x;
        float height = rect.height * scale.y;

        fraction.x = (pointer.x - (pivotPos.x + rect.x * scale.x)) / width;
        fraction.z = (pointer.y - (pivotPos.y + rect.y * scale.y)) / height;
        return fraction.x >= 0f && fraction.x <= 1f && fraction.z >= 0f && fraction.z <= 1f;
    }

    /// <summary>
    /// Gives the controller a frame update from the minimap image it sits on.
    /// </summary>
    public class DragReceiver : MonoBehaviour
    {
        public MinimapController Controller { get; set; }

        private void Update()
        {
            Controller.Update();
        }
    }
}
