// Stand-in for the TongjinSdk SDK service (TongjinSdk.SdkService): the entry the game creates once and initialises
// with its app id and key. There is no SDK behind it here, so init only logs; ads stay unavailable (AdManager).
using UnityEngine;

namespace TongjinSdk
{
    public class SdkService
    {
        public static SdkService Instance { get; private set; }

        public static void Create()
        {
            if (Instance == null)
            {
                Instance = new SdkService();
            }
        }

        public void init(string appId, string appKey)
        {
            Debug.Log("TongjinSdk: service initialised for app " + appId + "; no ad or platform service is present");
        }
    }
}
