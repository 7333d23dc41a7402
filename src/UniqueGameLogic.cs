/*
 * Keeps changing scene objects through UniqueObjectManager as a stress routine. Three coroutines
 * start together; each waits 3 s and then acts once per second, in an endless loop that stops only
 * when the object is destroyed or deactivated.
 */
using UnityEngine;
using System.Collections;

public class UniqueGameLogic : MonoBehaviour 
{
	// Use this for initialization
	public void Start () 
	{
		StartCoroutine(DestroyOrCreateRoutine(3,1));
		StartCoroutine(ScaleRoutine(3,1));
		StartCoroutine(MakeChildRoutine(3,1));
	}
	
	public IEnumerator DestroyOrCreateRoutine(float delaySeconds, float runEverySeconds)
	{
		yield return new WaitForSeconds(delaySeconds);

		while (true)
		{				    	    
			// Holds the count near ten: below ten a prefab is created, at ten or more a random
			// object is destroyed, so it swings between 9 and 10.
			if (UniqueObjectManager.CreatedObjects.Count > 9)
			{
				UniqueObjectManager.DestroyObject(
				UniqueObjectManager.CreatedObjects[Random.Range(0, UniqueObjectManager.CreatedObjects.Count)]);
			}
			else
			{
				// The prefab is picked by name and placed within 10 units of the origin with a
				// random rotation.
				UniqueObjectManager.InstantiatePrefab(
				UniqueObjectManager.Prefabs[Random.Range(0, UniqueObjectManager.Prefabs.Length)].name, 
				Random.insideUnitSphere * 10, Random.rotation);
			}

			yield return new WaitForSeconds(runEverySeconds);
		}
	}

	public IEnumerator MakeChildRoutine(float delaySeconds, float runEverySeconds)
	{
		yield return new WaitForSeconds(delaySeconds);
		
		while (true)
		{				    	    
			// With five or more objects, the first one is parented to a random other one; the
			// range starts at 1, so it is never its own parent.
			if (UniqueObjectManager.CreatedObjects.Count > 4)
			{
				UniqueObjectManager.CreatedObjects[0].transform.parent = 
				UniqueObjectManager.CreatedObjects[Random.Range(1, UniqueObjectManager.CreatedObjects.Count)].transform;
			}

			yield return new WaitForSeconds(runEverySeconds);
		}
	}

	public IEnumerator ScaleRoutine(float delaySeconds, float runEverySeconds)
	{
		yield return new WaitForSeconds(delaySeconds);
		
		while (true)
		{				    	    
			// Each component of the new scale falls between -1 and 1, so scales can be negative or
			// close to zero.
			UniqueObjectManager.SceneObjects[Random.Range(0, UniqueObjectManager.SceneObjects.Length)].transform.localScale = 
				Random.insideUnitSphere;

			yield return new WaitForSeconds(runEverySeconds);
		}
	}
}
