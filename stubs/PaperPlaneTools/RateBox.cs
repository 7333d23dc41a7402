// Stand-in for PaperPlaneTools' RateBox (the "rate this game" prompt): there is no store page here, so Show only
// logs that the prompt was asked for.
using UnityEngine;

namespace PaperPlaneTools
{
    public class RateBox
    {
        private static RateBox instance;

        public static RateBox Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RateBox();
                }

                return instance;
            }
        }

        public void Show()
        {
            Debug.Log("RateBox: the player is asked to rate the game");
        }
    }
}
