// Stand-in for Amplify Color's AmplifyColorVolumeBase: the base of the trigger volumes (AmplifyColorVolume and
// AmplifyColorVolume2D in src), a plain MonoBehaviour here because there is no grading to blend.
using UnityEngine;

public class AmplifyColorVolumeBase : MonoBehaviour
{
}
