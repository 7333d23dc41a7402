// Stand-in for Unity's UnityEngine.Canvas, CanvasGroup and CanvasRenderer: nothing is drawn. A root canvas (screen
// space) spans the screen (its RectTransform sized to Screen.width x Screen.height, centred on the screen, so that a
// child's world position is its screen position in pixels); a CanvasGroup keeps its alpha; a CanvasRenderer keeps
// the alpha that Graphic.CrossFadeAlpha fades.
namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public class Canvas : Behaviour
    {
        public bool isRootCanvas
        {
            get
            {
                Transform p = transform.parent;
                return p == null || p.GetComponentInParent<Canvas>() == null;
            }
        }

        private void OnEnable()
        {
            FitScreen();
        }

        private void LateUpdate()
        {
            FitScreen();
        }

        private void FitScreen()
        {
            RectTransform rt = transform as RectTransform;
            if (rt == null || !isRootCanvas)
            {
                return;
            }
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.zero;
            rt.pivot = new Vector2(0.5f, 0.5f);
            rt.sizeDelta = new Vector2(Screen.width, Screen.height);
            rt.position = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
        }
    }

    public class CanvasGroup : Behaviour
    {
        private float alphaValue = 1f;

        public float alpha
        {
            get { return alphaValue; }
            set { alphaValue = Mathf.Clamp01(value); }
        }
    }

    public class CanvasRenderer : Component
    {
        private float alpha = 1f;

        public float GetAlpha()
        {
            return alpha;
        }

        public void SetAlpha(float value)
        {
            alpha = value;
        }
    }
}
