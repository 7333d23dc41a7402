/*
 * Draws a centered 400 by 100 box each GUI pass showing "Connecting" with animated dots and
 * Photon's detailed connection state. Once the client is in a room, the component disables itself,
 * which stops OnGUI. The skin's first custom style is required for the label.
 */
using UnityEngine;


public class ShowStatusWhenConnecting : MonoBehaviour
{
    public GUISkin Skin;
    private void OnGUI()
    {
        if (this.Skin != null)
        {
            GUI.skin = this.Skin;
        }

        float w = 400;
        float h = 100;

        GUILayout.BeginArea(new Rect((Screen.width - w)/2, (Screen.height-h)/2, w, h), GUI.skin.box);

        GUILayout.Label("Connecting" + this.GetConnectingDots(), GUI.skin.customStyles[0]);
        GUILayout.Label("Status: " + PhotonNetwork.connectionStateDetailed.ToString());

        GUILayout.EndArea();

        if (PhotonNetwork.inRoom)
        {
            this.enabled = false;
        }
    }

    private string GetConnectingDots()
    {
        string dots = string.Empty;
        // Three steps a second, modulo 4: at 1.2 seconds, 1.2 × 3 = 3.6 % 4 = 3.6, which floors to
        // 3 dots.
        int dotCount = Mathf.FloorToInt(Time.timeSinceLevelLoad*3 % 4);        // a cycle of 0 to 3 dots

        for (int i=0; i<dotCount; i++)
        {
            dots += " .";
        }
        return dots;
    }
}
