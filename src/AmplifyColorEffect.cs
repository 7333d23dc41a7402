/*
 * Adds the Amplify Color effect to the Image Effects menu and runs it in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
[ImageEffectTransformsToLDR]
[AddComponentMenu( "Image Effects/Amplify Color" )]
public sealed class AmplifyColorEffect : AmplifyColorBase
{
}
