/*
 * Shared helpers for the game's entities and UI: float and vector comparison, random spawn
 * positions, counting entities, moving an entity (and its pet) between teams, platform checks,
 * save-key strings, child searches, touch and mouse tests over UI, spawning VFX and placing UI at
 * a world position. WebRpcResponse copies the fields of a Photon OperationResponse into typed
 * properties. The helpers keep no state of their own: team moves go through the shared
 * Context.Me.TeamManager, and screen placement uses Camera.main.
 */
using ExitGames.Client.Photon;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using UnityEngine.EventSystems;

public static class Utils
{
    public static bool IsEqual(float a, float b, float threshold = 0.001f)
    {
        return Mathf.Abs(a - b) <= threshold;
    }

    /// <summary>
    /// Each axis is compared on its own, so this is a per-component box test, not a distance test.
    /// </summary>
    public static bool IsEqual(Vector3 a, Vector3 b, float threshold = 0.001f)
    {
        bool xEqual = Mathf.Abs(a.x - b.x) <= threshold;
        bool yEqual = Mathf.Abs(a.y - b.y) <= threshold;
        bool zEqual = Mathf.Abs(a.z - b.z) <= threshold;
        return xEqual && yEqual && zEqual;
    }

    /// <summary>
    /// Returns a random point on the y = 0 plane around origin, aiming for an offset between
    /// minDist and maxDist.
    /// </summary>
    public static Vector3 GetRandomPosition(float minDist, float maxDist, Vector3 origin)
    {
        float range_min = minDist;
        float range_max = maxDist;
        // minDist is clamped to at least 0.01 and at most maxDist, so the loop below has a nonzero
        // minimum to beat. If maxDist is below 0.01, Mathf.Clamp returns 0.01.
        range_min = Mathf.Clamp(range_min, 0.01f, range_max);
        range_max = Mathf.Clamp(range_max, range_min, range_max);
        float range_min_sqr = range_min * range_min;
        Vector3 pos = origin;
        // pos starts at origin, so the first test always fails and at least one sample is drawn.
        // LoopCount-- > 0 allows at most 10 samples; if all 10 fall inside minDist, the last one
        // is still returned.
        int LoopCount = 10;
        // Example: minDist 2, maxDist 5 gives range_min_sqr 4, so samples inside the radius-5
        // sphere are redrawn while their squared offset is below 4.
        while ((pos - origin).sqrMagnitude < range_min_sqr && LoopCount-- > 0)
        {
            pos = UnityEngine.Random.insideUnitSphere * range_max + origin;
        }
        // The distance test runs on the 3D sample before y is set to 0, so the flattened point can
        // end up closer than minDist.
        pos.y = 0;
        return pos;
    }

    /// <summary>
    /// Only entities that pass EntityUtils.IsValidAndAlive are given to the predicate, so the
    /// predicate never sees dead or invalid entries.
    /// </summary>
    public static int GetEntityCount(List<Entity> entityList, System.Func<Entity, bool> predicate)
    {
        int count = 0;
        for (int i = 0; i < entityList.Count; i++)
        {
            Entity e = entityList[i];
            if (EntityUtils.IsValidAndAlive(e) && predicate(e))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Moves entity from the list of its current team to the list of teamId, sets its TeamId, then
    /// does the same for the pet of a PetOwnerComponent owner.
    /// </summary>
    public static void SwitchToTeam(TeamID teamId, Entity entity)
    {
        EntityTeam newTeam = Context.Me.TeamManager.GetTeam(teamId);
        EntityTeam oldTeam = Context.Me.TeamManager.GetTeam(entity.TeamId);

        // already in new team
        if (teamId == entity.TeamId)
        {
            // Only a real no-op returns here: if the id already matches but the entity is missing
            // from that team's list, it still gets added below.
            if (newTeam.EntityList.Contains(entity))
            {
                Debug.LogWarningFormat("Entity tried to switch to same team: {0}", entity.TypeId);
                return;
            }
        }

        // The removal and the add are each guarded, so neither list ends up holding a duplicate.
        if (oldTeam.EntityList.Contains(entity))
        {
            oldTeam.EntityList.Remove(entity);
        }

        if (!newTeam.EntityList.Contains(entity))
        {
            newTeam.EntityList.Add(entity);
        }

        entity.SetTeamId(teamId);

        // Let's check if it's a summoner
        if (entity.Has<PetOwnerComponent>(ComponentType.PetOwnerComponent))
        {
            PetOwnerComponent petOwnerComponent = entity.Get<PetOwnerComponent>(ComponentType.PetOwnerComponent);
            if (EntityUtils.IsValid(petOwnerComponent.PetEntity))
            {
                // The recursive call gives the pet its owner's team. If the pet is already listed
                // in that team, the call just logs the same-team warning and returns.
                SwitchToTeam(teamId, petOwnerComponent.PetEntity);
            }
        }
    }

    /// <summary>
    /// Also returns true inside the editor, so mobile-only paths run while testing in the editor.
    /// </summary>
    public static bool IsMobilePlatform()
    {
        return Application.isEditor || (!Application.isEditor && Application.isMobilePlatform);
    }

    public static bool IsNonMobilePlatform()
    {
        return !Application.isEditor && !Application.isMobilePlatform;
    }

    /// <summary>
    /// Editor, desktop and other non-mobile players return true. A mobile build returns false.
    /// </summary>
    public static bool IsEditorOrNonMobilePlatform()
    {
        return Application.isEditor || !Application.isMobilePlatform;
    }

    public static bool IsEditorOrMobilePlatform()
    {
        return Application.isEditor || Application.isMobilePlatform;
    }

    /// <summary>
    /// Builds a save key such as "prefs.sav?tag=volume" for the tag "volume".
    /// GetUnlockFreeVersionTag builds the same form with "extra.sav".
    /// </summary>
    public static string GetPrefTag(string tag)
    {
        return string.Format("{0}?tag={1}", "prefs.sav", tag);
    }

    public static string GetUnlockFreeVersionTag(string tag)
    {
        return string.Format("{0}?tag={1}", "extra.sav", tag);
    }

    /// <summary>
    /// Depth-first search that checks parent itself first, then each child subtree in order, and
    /// returns the first GameObject whose name matches, or null.
    /// </summary>
    public static GameObject FindGameObject(GameObject parent, string name)
    {
        if (parent.name == name)
            return parent;

        int count = parent.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            GameObject elem = FindGameObject(parent.transform.GetChild(i).gameObject, name);
            if (elem != null)
                return elem;
        }
        return null;
    }

    /// <summary>
    /// Visits direct children only, not grandchildren. A null callback makes this a no-op.
    /// </summary>
    public static void IterateThroughGameObjectChildren(GameObject parent, System.Action<GameObject> callback)
    {
        if (callback != null)
        {
            int count = parent.transform.childCount;
            for (int i = 0; i < count; i++)
            {
                Transform child = parent.transform.GetChild(i);
                callback(child.gameObject);
            }
        }
    }

    /// <summary>
    /// Returns the squared distance. HasReachedTarget therefore expects its threshold already
    /// squared, for example 4 for a range of 2.
    /// </summary>
    public static float GetDistance(Vector3 start, Vector3 end)
    {
        return (start - end).sqrMagnitude;
    }

    public static bool HasReachedTarget(Vector3 start, Vector3 end, float sqrDistance)
    {
        return GetDistance(start, end) <= sqrDistance;
    }

    public static GameObject LoadUI(string prefabName)
    {
        return UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UI/" + prefabName));
    }

    /// <summary>
    /// The result's y is always 0, and x and z are drawn independently within ±maxDelta of pos, so
    /// the offset lies in a square, not a circle.
    /// </summary>
    public static Vector3 RandomizePosition(this Vector3 pos, float maxDelta = 3)
    {
        Vector3 retPos = Vector3.zero;
        retPos.x = UnityEngine.Random.Range(pos.x - maxDelta, pos.x + maxDelta);
        retPos.z = UnityEngine.Random.Range(pos.z - maxDelta, pos.z + maxDelta);
        return retPos;
    }

    /// <summary>
    /// True when the primary mouse button was pressed this frame over a UI element, or when any
    /// touch that began this frame is over one.
    /// </summary>
    public static bool IsMouseOverButton()
    {
        bool isOverMouse = Input.GetMouseButtonDown(0) && EventSystem.current.IsPointerOverGameObject();
        bool isOverTouch = false;
        if (!isOverMouse)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (EventSystem.current.IsPointerOverGameObject(Input.touches[i].fingerId))
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        isOverTouch = true;
                        break;
                    }
                }
            }
        }

        if (isOverMouse || isOverTouch)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Linear scan of the controller's parameters by exact name.
    /// </summary>
    public static bool ContainsParameter(this Animator animator, string paramName)
    {
        AnimatorControllerParameter[] parameters = animator.parameters;
        foreach (AnimatorControllerParameter param in parameters)
        {
            if (param.name == paramName)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Spawns a VFX entity on the neutral team. With a parent, it is reparented and its local
    /// position and rotation are reset, so it takes the parent's pose instead of the position and
    /// rotation that were passed in.
    /// </summary>
    public static void PlayVFX(string vfxId, Vector3 position, Quaternion rotation, Transform parent = null)
    {
        Entity vfx = EntityFactory.CreateEntity(vfxId, EntityType.VFX, TeamID.Neutral, position, rotation, null, -1);
        if (parent != null)
        {
            vfx.GO.transform.SetParent(parent, false);
            vfx.GO.transform.localPosition = Vector3.zero;
            vfx.GO.transform.localRotation = Quaternion.identity;
        }
    }

    public static void SetScreenPosFromWorldPos(GameObject uiGO, GameObject canvasGO, Vector3 worldPosition)
    {
        Utils.SetScreenPosFromWorldPos(uiGO, canvasGO, worldPosition, Vector2.zero);
    }

    /// <summary>
    /// Moves a UI element so that it sits over worldPosition on screen, shifted by screenPosOffset
    /// in canvas units.
    /// </summary>
    public static void SetScreenPosFromWorldPos(GameObject uiGO, GameObject canvasGO, Vector3 worldPosition, Vector2 screenPosOffset)
    {
        Vector2 screenPos = GetScreenPosFromWorldPos(canvasGO, worldPosition);
        SetAnchoredPosition(uiGO, screenPos + screenPosOffset);
    }

    /// <summary>
    /// Turns the 0..1 viewport coordinates into canvas units measured from the canvas centre.
    /// </summary>
    private static Vector2 GetScreenPosFromWorldPos(GameObject canvasGO, Vector3 worldPosition)
    {
        RectTransform canvasRT = canvasGO.GetComponent<RectTransform>();
        Vector2 viewportPos = Camera.main.WorldToViewportPoint(worldPosition);
        // Example: viewport (0.75, 0.5) on an 800x600 canvas gives (600 - 400, 300 - 300) = (200,
        // 0).
        return new Vector2(((viewportPos.x * canvasRT.sizeDelta.x) - (canvasRT.sizeDelta.x * 0.5f)),
            ((viewportPos.y * canvasRT.sizeDelta.y) - (canvasRT.sizeDelta.y) * 0.5f));
    }

    private static void SetAnchoredPosition(GameObject uiGO, Vector2 screenPos)
    {
        uiGO.GetComponent<RectTransform>().anchoredPosition = screenPos;
    }
}

/// <summary>
/// Read-only view of a Photon WebRPC OperationResponse, filled once by the constructor.
/// </summary>
public class WebRpcResponse
{
    /// <summary>
    /// Parameter codes looked up in OperationResponse.Parameters.
    /// </summary>
    private const byte UriPathKey = 209;
    private const byte ReturnCodeKey = 207;
    private const byte ParametersKey = 208;
    private const byte DebugMessageKey = 206;

    public string Name { get; private set; }
    public int ReturnCode { get; private set; }
    public string DebugMessage { get; private set; }
    public Dictionary<string, object> Parameters { get; private set; }

    /// <summary>
    /// A missing key leaves value null, so Name, Parameters and DebugMessage become null, and so
    /// does any value of the wrong type under the as casts.
    /// </summary>
    public WebRpcResponse(OperationResponse response)
    {
        object value;
        response.Parameters.TryGetValue(UriPathKey, out value);
        this.Name = value as string;

        response.Parameters.TryGetValue(ReturnCodeKey, out value);
        // A missing return code becomes -1. A value present but not boxed as a byte makes this
        // cast throw.
        this.ReturnCode = value != null ? (byte)value : -1;

        response.Parameters.TryGetValue(ParametersKey, out value);
        this.Parameters = value as Dictionary<string, object>;

        response.Parameters.TryGetValue(DebugMessageKey, out value);
        this.DebugMessage = value as string;
    }

    /// <summary>
    /// Format is Name=ReturnCode: parameters "DebugMessage", with the format indices reordered so
    /// the code comes right after the name.
    /// </summary>
    public string ToStringFull()
    {
        return string.Format("{0}={2}: {1} \"{3}\"", this.Name, SupportClass.DictionaryToString(this.Parameters), this.ReturnCode, this.DebugMessage);
    }
}
