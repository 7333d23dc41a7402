// Stand-in for Easy Save 2's UniqueObjectManager (the scene component that keeps track of the objects it creates):
// its inspector lists give the prefabs it can create and the scene objects it manages; InstantiatePrefab creates a
// prefab by name and records it in CreatedObjects, DestroyObject forgets an object and destroys it. Without a
// manager in the scene both lists are empty.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UniqueObjectManager : MonoBehaviour
{
    public GameObject[] prefabs = new GameObject[0];
    public GameObject[] sceneObjects = new GameObject[0];

    private static UniqueObjectManager instance;
    private static readonly List<GameObject> createdObjects = new List<GameObject>();

    public static GameObject[] Prefabs
    {
        get { return instance != null ? instance.prefabs : new GameObject[0]; }
    }

    public static GameObject[] SceneObjects
    {
        get { return instance != null ? instance.sceneObjects : new GameObject[0]; }
    }

    public static List<GameObject> CreatedObjects
    {
        get { return createdObjects; }
    }

    public static GameObject InstantiatePrefab(string prefabName, Vector3 position, Quaternion rotation)
    {
        foreach (GameObject prefab in Prefabs)
        {
            if (prefab != null && prefab.name == prefabName)
            {
                GameObject created = Instantiate(prefab, position, rotation);
                createdObjects.Add(created);
                return created;
            }
        }

        throw new ArgumentException("UniqueObjectManager: no prefab named " + prefabName);
    }

    public static void DestroyObject(GameObject obj)
    {
        createdObjects.Remove(obj);
        Destroy(obj);
    }

    private void Awake()
    {
        instance = this;
    }

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
            createdObjects.Clear();
        }
    }
}
