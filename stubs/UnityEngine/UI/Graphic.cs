// Stand-in for Unity's UnityEngine.UI.Graphic, Image and Text: they keep their values (colour, sprite, fill amount,
// text) and draw nothing. CrossFadeAlpha fades the CanvasRenderer's alpha over the given time.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : UIBehaviour
    {
        private float fadeFrom;
        private float fadeTo;
        private float fadeDuration;
        private float fadeElapsed;
        private bool fadeIgnoreTimeScale;
        private bool fading;

        public Color color { get; set; } = Color.white;

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public CanvasRenderer canvasRenderer
        {
            get
            {
                CanvasRenderer r = GetComponent<CanvasRenderer>();
                if (r == null)
                {
                    r = gameObject.AddComponent<CanvasRenderer>();
                }
                return r;
            }
        }

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            fadeFrom = canvasRenderer.GetAlpha();
            fadeTo = alpha;
            fadeDuration = duration;
            fadeElapsed = 0f;
            fadeIgnoreTimeScale = ignoreTimeScale;
            fading = true;
            if (duration <= 0f)
            {
                FinishFade();
            }
        }

        /// <summary>
        /// The fade moves on only in this Update, so on an inactive object the alpha stays where it
        /// began until the object is active again. Unity's Graphic sets the target alpha at once in
        /// that case.
        /// </summary>
        private void Update()
        {
            if (!fading)
            {
                return;
            }
            fadeElapsed += fadeIgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
            if (fadeElapsed >= fadeDuration)
            {
                FinishFade();
                return;
            }
            canvasRenderer.SetAlpha(Mathf.Lerp(fadeFrom, fadeTo, fadeElapsed / fadeDuration));
        }

        private void FinishFade()
        {
            canvasRenderer.SetAlpha(fadeTo);
            fading = false;
        }
    }

    public class Image : Graphic
    {
        private float fillAmountValue = 1f;

        public Sprite sprite { get; set; }

        public float fillAmount
        {
            get { return fillAmountValue; }
            set { fillAmountValue = Mathf.Clamp01(value); }
        }
    }

    public class Text : Graphic
    {
        private string textValue = string.Empty;

        public string text
        {
            get { return textValue; }
            set { textValue = value ?? string.Empty; }
        }
    }
}
