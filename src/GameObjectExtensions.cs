using UnityEngine;

public static class GameObjectExtensions
{
    // use this instead of activeSelf.
    public static bool GetActive(this GameObject target) => target.activeInHierarchy;
}
