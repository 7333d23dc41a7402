/*
 * On start, creates one persistent "PunSupportLogger" object with a SupportLogging component and
 * copies LogTrafficStats to it; if an object with that name already exists, none is created.
 */
using UnityEngine;

public class SupportLogger : MonoBehaviour
{
    public bool LogTrafficStats = true;

    public void Start()
    {
        if (GameObject.Find("PunSupportLogger") == null)
        {
            GameObject logger = new GameObject("PunSupportLogger");
            DontDestroyOnLoad(logger);

            SupportLogging sLogger = logger.AddComponent<SupportLogging>();
            sLogger.LogTrafficStats = this.LogTrafficStats;
        }
    }
}
