/*
 * A component whose Start method is empty, so it changes nothing at runtime.
 */
using UnityEngine;

public class EnableOnAdvancedDevices : MonoBehaviour
{
    private void Start()
    {
    }
}
