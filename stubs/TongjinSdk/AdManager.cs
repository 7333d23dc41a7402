// Stand-in for the TongjinSdk ad manager (TongjinSdk.AdManager): no ad network is present, so no ad is ever
// ready, and showAd reports RESULT_FAIL through the callback it is given.
using System;
using TongjinSdk.Common.Interface;
using UnityEngine;

namespace TongjinSdk
{
    public class AdManager
    {
        private static AdManager instance;

        public static AdManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AdManager();
                }

                return instance;
            }
        }

        public bool isAdReady(int type)
        {
            return false;
        }

        public void showAd(int type, Action<AdResult> callback = null, AdPosition position = AdPosition.AD_Random)
        {
            Debug.Log("TongjinSdk: ad of type " + type + " not shown: no ad network");

            if (callback != null)
            {
                callback(AdResult.RESULT_FAIL);
            }
        }
    }
}
