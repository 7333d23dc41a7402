/*
 * Fades a full-screen image in from black at start. On reset it fades back to black over half a
 * second, then reloads the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class gameContoller : MonoBehaviour {

    public Image darkness;

	void Start () 
    {
        darkness.enabled = true;
        darkness.CrossFadeAlpha(1f, 0, false);
        darkness.CrossFadeAlpha(0f, 0.5f, false);
	}
	
	public void resetLevel ()
    {
        darkness.CrossFadeAlpha(1, 0.5f, false);
        StartCoroutine(reload());
	}

    public IEnumerator reload()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel(Application.loadedLevelName);
    }
}
