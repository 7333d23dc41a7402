// Stand-in for Amplify Color's AmplifyColorBase (the colour-grading camera effect): draws nothing; it keeps the
// volume settings the trigger volumes read (UseVolumes, VolumeCollisionMask) and the volumes its proxy is inside,
// the one entered last being the active one.
using System.Collections.Generic;
using UnityEngine;

public class AmplifyColorBase : MonoBehaviour
{
    public bool UseVolumes = false;
    public LayerMask VolumeCollisionMask = -1;

    private readonly List<AmplifyColorVolumeBase> enteredVolumes = new List<AmplifyColorVolumeBase>();

    public void EnterVolume(AmplifyColorVolumeBase volume)
    {
        if (!enteredVolumes.Contains(volume))
        {
            enteredVolumes.Add(volume);
        }
    }

    public void ExitVolume(AmplifyColorVolumeBase volume)
    {
        enteredVolumes.Remove(volume);
    }
}
