// Stand-in for the camera image effects the game switches on and off (Unity Standard Assets'
// VignetteAndChromaticAberration and ColorCorrectionLookup, and gbFactory's DepthOfField): plain components with
// their enabled flag; nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class VignetteAndChromaticAberration : MonoBehaviour
    {
    }

    public class ColorCorrectionLookup : MonoBehaviour
    {
    }
}

namespace gbFactory
{
    public class DepthOfField : MonoBehaviour
    {
    }
}
