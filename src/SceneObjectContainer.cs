/*
 * Holds inspector-assigned references to interface, default-level and main-menu objects, reachable
 * through a static Instance that Awake sets.
 */
using UnityEngine;

public class SceneObjectContainer : MonoBehaviour
{
    public GameObject UIRoot;
    [Header("Default Level")]
    public GameObject LevelRoot;
    public GameObject DefaultLevelGround;
    public GameObject DefaultLevelEnvironment;
    public GameObject DefaultLevelCreepRoot;
    public GameObject DefaultLevelColliders;
    public GameObject DefaultLevelFinalShip;
    [Header("MainMenu")]
    public GameObject MainMenuLevelRoot;
    public GameObject MinimapCamera;
    public GameObject Light;
    public GameObject SkyCylinder;
    public GameObject Selectors;
    public GameObject FinalShip;
    public GameObject EverLoopController;

    /// <summary>
    /// Null until some container's Awake runs; if several exist, the last to wake replaces the
    /// earlier ones.
    /// </summary>
    public static SceneObjectContainer Instance
    {
        get; private set;
    }

    private void Awake()
    {
        Instance = this;
    }
}
