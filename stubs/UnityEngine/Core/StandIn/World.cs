// Part of the stand-in for Unity's engine core (no Unity type of its own): the scene and its frame loop. It keeps the
// root GameObjects, wakes components (Awake, OnEnable), queues Start, runs FixedUpdate/Update/LateUpdate on the live
// ones, runs coroutines and Invoke timers, destroys objects at the end of the frame (OnDisable, OnDestroy) and loads
// scenes. A component is "live" while it is awake, enabled and its object active in the scene; only live components
// get per-frame calls. Prefab templates loaded by Resources are kept out of the scene (m_IsAsset) and never run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal static class World
    {
        private sealed class InvokeTimer
        {
            public MonoBehaviour Target;
            public string Method;
            public double Due;
            public float Repeat;
            public int Frame;
            public bool Cancelled;
        }

        private static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly List<Component> frameComponents = new List<Component>();
        private static readonly List<Component> startQueue = new List<Component>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<InvokeTimer> invokes = new List<InvokeTimer>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly List<KeyValuePair<Object, double>> delayedDestroys = new List<KeyValuePair<Object, double>>();

        // While above zero (a scene or a clone being built) nothing is woken; the builder wakes the objects afterwards.
        internal static int suspend;
        internal static bool inFrame;
        internal static string pendingScene;
        internal static string activeSceneName = string.Empty;
        internal static bool quitSent;

        // ---- hierarchy roots -------------------------------------------------------------------------------------

        internal static IList<GameObject> Roots
        {
            get { return roots; }
        }

        internal static void AddRoot(GameObject go)
        {
            if (!go.m_IsAsset && IndexOfRef(roots, go) < 0)
            {
                roots.Add(go);
            }
        }

        internal static void RemoveRoot(GameObject go)
        {
            int i = IndexOfRef(roots, go);
            if (i >= 0)
            {
                roots.RemoveAt(i);
            }
        }

        // Takes a freshly built object out of the scene: a prefab template, which never wakes.
        internal static void MakeAsset(GameObject go)
        {
            go.m_IsAsset = true;
            RemoveRoot(go);
        }

        internal static bool IsAsset(GameObject go)
        {
            return go.m_Transform.root.m_GameObject.m_IsAsset;
        }

        internal static int IndexOfRef<T>(List<T> list, T item) where T : class
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (ReferenceEquals(list[i], item))
                {
                    return i;
                }
            }
            return -1;
        }

        // Active objects of the scene, each parent before its children, roots in order.
        internal static List<GameObject> ActiveObjects()
        {
            List<GameObject> result = new List<GameObject>();
            foreach (GameObject root in roots.ToArray())
            {
                CollectActive(root, result);
            }
            return result;
        }

        private static void CollectActive(GameObject go, List<GameObject> result)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            result.Add(go);
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                CollectActive(child.m_GameObject, result);
            }
        }

        // The components of that type on the active objects of the scene.
        internal static List<Object> FindObjects(Type type, bool firstOnly)
        {
            List<Object> result = new List<Object>();
            foreach (GameObject go in ActiveObjects())
            {
                foreach (Component c in go.m_Components)
                {
                    if (!c.m_Destroyed && type.IsInstanceOfType(c))
                    {
                        result.Add(c);
                    }
                }
                if (firstOnly && result.Count > 0)
                {
                    break;
                }
            }
            return result;
        }

        internal static GameObject FindGameObject(string name)
        {
            int slash = name.IndexOf('/');
            if (slash < 0)
            {
                foreach (GameObject go in ActiveObjects())
                {
                    if (go.name == name)
                    {
                        return go;
                    }
                }
                return null;
            }
            string first = name.Substring(0, slash);
            string rest = name.Substring(slash + 1);
            foreach (GameObject go in ActiveObjects())
            {
                if (go.name != first)
                {
                    continue;
                }
                Transform t = go.m_Transform.Find(rest);
                if (t != null && t.m_GameObject.activeInHierarchy)
                {
                    return t.m_GameObject;
                }
            }
            return null;
        }

        // ---- components and lifecycle --------------------------------------------------------------------------

        internal static Component CreateComponent(Type type, GameObject go)
        {
            Component c;
            GameObject previous = Component.constructingFor;
            Component.constructingFor = go;
            try
            {
                c = (Component)Activator.CreateInstance(type, true);
            }
            finally
            {
                Component.constructingFor = previous;
            }
            c.m_GameObject = go;
            if (LifeMethods.Get(type).HasFrameMethods)
            {
                frameComponents.Add(c);
            }
            return c;
        }

        internal static Component AddComponent(GameObject go, Type type, bool addRequired)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                return ReplaceTransform(go, type);
            }
            if (addRequired)
            {
                foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
                {
                    if (go.GetComponent(require.m_Type0) == null)
                    {
                        AddComponent(go, require.m_Type0, true);
                    }
                }
            }
            Component c = CreateComponent(type, go);
            go.m_Components.Add(c);
            Wake(c);
            return c;
        }

        // A RectTransform (or other Transform subtype) added to an object takes the place of its Transform.
        private static Component ReplaceTransform(GameObject go, Type type)
        {
            Transform old = go.m_Transform;
            Transform t = (Transform)CreateComponent(type, go);
            t.m_LocalPosition = old.m_LocalPosition;
            t.m_LocalRotation = old.m_LocalRotation;
            t.m_LocalScale = old.m_LocalScale;
            t.m_Parent = old.m_Parent;
            foreach (Transform child in old.m_Children)
            {
                child.m_Parent = t;
                t.m_Children.Add(child);
            }
            old.m_Children.Clear();
            if (old.m_Parent != null)
            {
                List<Transform> siblings = old.m_Parent.m_Children;
                siblings[IndexOfRef(siblings, old)] = t;
            }
            go.m_Components[0] = t;
            go.m_Transform = t;
            old.m_Destroyed = true;
            Wake(t);
            return t;
        }

        // Awake then OnEnable for a component just added, if its object is active in the scene.
        private static void Wake(Component c)
        {
            GameObject go = c.m_GameObject;
            if (suspend > 0 || c.m_Awoken || !go.activeInHierarchy || IsAsset(go))
            {
                return;
            }
            c.m_Awoken = true;
            LifeMethods.Call(c, LifeMethods.Get(c.GetType()).Awake, null);
            RefreshEnabled(c);
        }

        // Brings every object below go (go included) in line with its active state: wakes and enables the components of
        // active objects; disables those of inactive ones and stops their coroutines.
        internal static void RefreshTree(GameObject go)
        {
            RefreshTree(go, IsAsset(go));
        }

        private static void RefreshTree(GameObject go, bool asset)
        {
            bool active = !asset && go.activeInHierarchy;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (active)
                {
                    Wake(c);
                    RefreshEnabled(c);
                }
                else
                {
                    RefreshEnabled(c);
                    if (c is MonoBehaviour mb)
                    {
                        foreach (Coroutine co in mb.m_Coroutines.ToArray())
                        {
                            co.Stop();
                        }
                    }
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                RefreshTree(child.m_GameObject, asset);
            }
        }

        // Calls OnEnable or OnDisable when a woken component's live state changes, and queues its Start.
        internal static void RefreshEnabled(Component c)
        {
            if (!c.m_Awoken)
            {
                return;
            }
            Behaviour b = c as Behaviour;
            GameObject go = c.m_GameObject;
            bool want = !c.m_Destroyed && go.activeInHierarchy && (b == null || b.m_Enabled) && !IsAsset(go);
            if (want == c.m_Live)
            {
                return;
            }
            c.m_Live = want;
            LifeMethods info = LifeMethods.Get(c.GetType());
            if (want)
            {
                LifeMethods.Call(c, info.OnEnable, null);
                if (c.m_Live && !c.m_Started && !c.m_StartQueued && info.NeedsStart)
                {
                    c.m_StartQueued = true;
                    startQueue.Add(c);
                }
            }
            else
            {
                LifeMethods.Call(c, info.OnDisable, null);
            }
        }

        // Wakes every active object below these roots (after a scene or a clone was built with waking suspended).
        internal static void WakeAll(IEnumerable<GameObject> built)
        {
            foreach (GameObject go in built)
            {
                if (!go.m_Destroyed)
                {
                    RefreshTree(go);
                }
            }
        }

        private static void RunStarts()
        {
            for (int round = 0; round < 100 && startQueue.Count > 0; round++)
            {
                Component[] batch = startQueue.ToArray();
                startQueue.Clear();
                foreach (Component c in batch)
                {
                    c.m_StartQueued = false;
                    if (c.m_Destroyed || c.m_Started || !c.m_Live)
                    {
                        continue;
                    }
                    c.m_Started = true;
                    LifeMethods.Call(c, LifeMethods.Get(c.GetType()).Start, null);
                }
            }
        }

        private static void RunFrameMethod(Func<LifeMethods, MethodInfo> pick)
        {
            foreach (Component c in frameComponents.ToArray())
            {
                if (c.m_Live && c.m_Started && !c.m_Destroyed)
                {
                    LifeMethods.Call(c, pick(LifeMethods.Get(c.GetType())), null);
                }
            }
        }

        // Sends OnApplicationQuit/Pause to the woken components of the active objects.
        internal static void SendApplicationMessage(Func<LifeMethods, MethodInfo> pick, object arg)
        {
            object[] args = arg == null ? null : new[] { arg };
            foreach (GameObject go in ActiveObjects())
            {
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (c.m_Awoken && !c.m_Destroyed)
                    {
                        LifeMethods.Call(c, pick(LifeMethods.Get(c.GetType())), args);
                    }
                }
            }
        }

        // ---- the frame ---------------------------------------------------------------------------------------------

        internal static void Step(float seconds)
        {
            inFrame = true;
            try
            {
                Time.Advance(seconds);
                RunStarts();
                RunFixedSteps();
                RunStarts();
                RunFrameMethod(m => m.Update);
                RunCoroutines();
                RunInvokes();
                RunFrameMethod(m => m.LateUpdate);
                ProcessDestroys();
            }
            finally
            {
                Time.m_InFixedStep = false;
                inFrame = false;
                Input.EndFrame();
            }
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadScene(scene);
            }
        }

        // As many fixed steps as fit in the time that has passed since the last one (none while timeScale is 0).
        private static void RunFixedSteps()
        {
            float step = Time.fixedDeltaTime;
            while (Time.m_FixedTime + step <= Time.m_Time + 1e-6)
            {
                Time.m_FixedTime += step;
                Time.m_InFixedStep = true;
                try
                {
                    RunFrameMethod(m => m.FixedUpdate);
                }
                finally
                {
                    Time.m_InFixedStep = false;
                }
            }
        }

        // ---- coroutines ----------------------------------------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine);
            owner.m_Coroutines.Add(co);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        // Runs the coroutine on to its next yield (or its end). A yielded WWW is done already (it reads its file at once),
        // so the coroutine goes straight on; a yielded WaitForSeconds sets when it goes on, anything else (null) lets it
        // go on in the next frame.
        private static void Advance(Coroutine co)
        {
            co.m_LastFrame = Time.m_FrameCount;
            object yielded;
            do
            {
                bool moved;
                try
                {
                    moved = co.m_Routine.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.Stop();
                    return;
                }
                if (!moved)
                {
                    co.Stop();
                    return;
                }
                yielded = co.m_Routine.Current;
            }
            while (yielded is WWW && !co.m_Done);
            WaitForSeconds seconds = yielded as WaitForSeconds;
            co.m_ResumeTime = seconds != null ? Time.CurrentTime + seconds.m_Seconds : 0;
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.m_Done && co.m_LastFrame < Time.m_FrameCount && Time.m_Time >= co.m_ResumeTime - 1e-6)
                {
                    Advance(co);
                }
            }
            coroutines.RemoveAll(c => c.m_Done);
        }

        // ---- Invoke --------------------------------------------------------------------------------------------------

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeatRate)
        {
            invokes.Add(new InvokeTimer
            {
                Target = target,
                Method = method,
                Due = Time.m_Time + Math.Max(0f, time),
                Repeat = repeatRate,
                Frame = Time.m_FrameCount
            });
        }

        private static void CancelInvokes(MonoBehaviour target)
        {
            foreach (InvokeTimer t in invokes)
            {
                if (ReferenceEquals(t.Target, target))
                {
                    t.Cancelled = true;
                }
            }
        }

        private static void RunInvokes()
        {
            foreach (InvokeTimer t in invokes.ToArray())
            {
                while (!t.Cancelled && t.Frame < Time.m_FrameCount && Time.m_Time >= t.Due - 1e-6)
                {
                    if (t.Repeat > 0f)
                    {
                        t.Due += t.Repeat;
                    }
                    else
                    {
                        t.Cancelled = true;
                    }
                    LifeMethods.Call(t.Target, LifeMethods.Find(t.Target.GetType(), t.Method, null), null);
                }
            }
            invokes.RemoveAll(t => t.Cancelled);
        }

        // ---- destruction -----------------------------------------------------------------------------------------------

        // Queued for the end of the frame (DestroyNow skips what is null or destroyed by then).
        internal static void Destroy(Object obj, float delay)
        {
            if (delay > 0f)
            {
                delayedDestroys.Add(new KeyValuePair<Object, double>(obj, Time.m_Time + delay));
            }
            else if (IndexOfRef(destroyQueue, obj) < 0)
            {
                destroyQueue.Add(obj);
            }
        }

        private static void ProcessDestroys()
        {
            for (int i = delayedDestroys.Count - 1; i >= 0; i--)
            {
                if (Time.m_Time >= delayedDestroys[i].Value - 1e-6)
                {
                    if (IndexOfRef(destroyQueue, delayedDestroys[i].Key) < 0)
                    {
                        destroyQueue.Add(delayedDestroys[i].Key);
                    }
                    delayedDestroys.RemoveAt(i);
                }
            }
            for (int round = 0; round < 100 && destroyQueue.Count > 0; round++)
            {
                Object[] batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object obj in batch)
                {
                    DestroyNow(obj);
                }
            }
            frameComponents.RemoveAll(c => c.m_Destroyed);
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go != null)
            {
                DestroyGameObject(go);
                return;
            }
            // A Transform also takes this branch and is removed from its object like any other
            // component, unlike Unity, which refuses to destroy a Transform and logs an error
            // instead.
            Component c = obj as Component;
            if (c != null)
            {
                DestroyComponent(c);
                return;
            }
            if (obj is ScriptableObject)
            {
                LifeMethods info = LifeMethods.Get(obj.GetType());
                LifeMethods.Call(obj, info.OnDisable, null);
                LifeMethods.Call(obj, info.OnDestroy, null);
            }
            obj.m_Destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            LifeMethods info = LifeMethods.Get(c.GetType());
            if (c.m_Live)
            {
                c.m_Live = false;
                LifeMethods.Call(c, info.OnDisable, null);
            }
            if (c.m_Awoken)
            {
                LifeMethods.Call(c, info.OnDestroy, null);
            }
            c.m_Destroyed = true;
            int i = IndexOfRef(c.m_GameObject.m_Components, c);
            if (i >= 0)
            {
                c.m_GameObject.m_Components.RemoveAt(i);
            }
            StopBehaviour(c);
        }

        // OnDisable on every live component below go, then OnDestroy on every woken one; then go leaves the scene.
        private static void DestroyGameObject(GameObject go)
        {
            if (go.m_Destroying || go.m_Destroyed)
            {
                return;
            }
            List<GameObject> all = new List<GameObject>();
            CollectAll(go, all);
            foreach (GameObject g in all)
            {
                g.m_Destroying = true;
            }
            foreach (GameObject g in all)
            {
                foreach (Component c in g.m_Components.ToArray())
                {
                    if (c.m_Live)
                    {
                        c.m_Live = false;
                        LifeMethods.Call(c, LifeMethods.Get(c.GetType()).OnDisable, null);
                    }
                }
            }
            foreach (GameObject g in all)
            {
                foreach (Component c in g.m_Components.ToArray())
                {
                    if (c.m_Awoken && !c.m_Destroyed)
                    {
                        LifeMethods.Call(c, LifeMethods.Get(c.GetType()).OnDestroy, null);
                    }
                }
            }
            Transform parent = go.m_Transform.m_Parent;
            if (parent != null)
            {
                int i = IndexOfRef(parent.m_Children, go.m_Transform);
                if (i >= 0)
                {
                    parent.m_Children.RemoveAt(i);
                }
            }
            else
            {
                RemoveRoot(go);
            }
            foreach (GameObject g in all)
            {
                foreach (Component c in g.m_Components)
                {
                    c.m_Destroyed = true;
                    StopBehaviour(c);
                }
                g.m_Destroyed = true;
            }
        }

        private static void CollectAll(GameObject go, List<GameObject> result)
        {
            result.Add(go);
            foreach (Transform child in go.m_Transform.m_Children)
            {
                CollectAll(child.m_GameObject, result);
            }
        }

        // Stops the coroutines and Invokes of a component being destroyed.
        private static void StopBehaviour(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                foreach (Coroutine co in mb.m_Coroutines.ToArray())
                {
                    co.Stop();
                }
                CancelInvokes(mb);
            }
        }

        internal static void DontDestroyOnLoad(GameObject go)
        {
            go.m_Transform.root.m_GameObject.m_DontDestroyOnLoad = true;
        }

        // ---- scenes and reset -------------------------------------------------------------------------------------------

        // Destroys every root not kept by DontDestroyOnLoad and builds the named scene; inside a frame, at its end.
        internal static void LoadScene(string sceneName)
        {
            if (inFrame)
            {
                pendingScene = sceneName;
                return;
            }
            foreach (GameObject root in roots.ToArray())
            {
                if (!root.m_DontDestroyOnLoad)
                {
                    DestroyGameObject(root);
                }
            }
            destroyQueue.RemoveAll(o => o.m_Destroyed);
            activeSceneName = sceneName;
            Time.m_LevelLoadTime = Time.m_Time;
            SceneLoader.LoadScene(sceneName);
        }

        internal static void Reset()
        {
            inFrame = false;
            suspend = 0;
            foreach (GameObject root in roots.ToArray())
            {
                DestroyGameObject(root);
            }
            roots.Clear();
            frameComponents.Clear();
            startQueue.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            delayedDestroys.Clear();
            pendingScene = null;
            activeSceneName = string.Empty;
            quitSent = false;
        }
    }
}
