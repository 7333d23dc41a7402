// Stand-in for the TongjinSdk SDK manager (TongjinSdk.SdkManager): exitGame quits the application, the contact page
// and message dialogs are logged (a dialog counts as answered at once, so its callback runs right away).
using System;
using UnityEngine;

namespace TongjinSdk
{
    public class SdkManager
    {
        private static SdkManager instance;

        public static SdkManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SdkManager();
                }

                return instance;
            }
        }

        public void exitGame()
        {
            Debug.Log("TongjinSdk: exit game");
            Application.Quit();
        }

        public void showContact()
        {
            Debug.Log("TongjinSdk: contact page requested; none is available");
        }

        public void showMessageDialog(string title, string message, string ok, Action callback)
        {
            Debug.Log("TongjinSdk dialog: " + title + ": " + message + " [" + ok + "]");

            if (callback != null)
            {
                callback();
            }
        }
    }
}
