// Stand-in for NodeCanvas's graph core (NodeCanvas.Framework): Graph, the asset holding nodes that
// runs against an agent and a blackboard; Node; Connection; EventData; and GraphOwner, the
// component that runs its own copy of a graph asset and ticks it in its Update.
using System;
using System.Collections;
using System.Collections.Generic;
using ParadoxNotion.Design;
using ParadoxNotion.Services;
using UnityEngine;

namespace NodeCanvas.Framework
{
    public abstract class Graph : ScriptableObject
    {
        private static readonly List<Graph> runningGraphs = new List<Graph>();

        // The graph file text this graph was read from; a copy is read from it again.
        internal string source;
        internal readonly List<Node> allNodes = new List<Node>();

        private Action<bool> onFinish;
        private bool autoUpdate;

        public Component agent { get; private set; }
        public IBlackboard blackboard { get; private set; }
        public bool isRunning { get; private set; }
        public bool isPaused { get; private set; }

        // Starts the graph with this agent and blackboard. With autoUpdate the graph is updated every
        // frame by MonoManager; otherwise whoever started it calls UpdateGraph (GraphOwner does).
        // The callback gets the success value when the graph stops.
        public void StartGraph(Component agent, IBlackboard blackboard, bool autoUpdate, Action<bool> callback = null)
        {
            if (isRunning)
            {
                isPaused = false;
                return;
            }
            this.agent = agent;
            this.blackboard = blackboard;
            this.autoUpdate = autoUpdate;
            onFinish = callback;
            isRunning = true;
            isPaused = false;
            runningGraphs.Add(this);
            if (autoUpdate)
            {
                MonoManager.current.AddGraph(this);
            }
            OnGraphStarted();
            foreach (Node node in allNodes.ToArray())
            {
                node.OnGraphStarted();
            }
        }

        public void Stop(bool success = true)
        {
            if (!isRunning)
            {
                return;
            }
            isRunning = false;
            isPaused = false;
            runningGraphs.Remove(this);
            if (autoUpdate)
            {
                MonoManager.current.RemoveGraph(this);
            }
            foreach (Node node in allNodes)
            {
                node.StopCoroutines();
                node.OnGraphStopped();
            }
            OnGraphStopped();
            Action<bool> callback = onFinish;
            onFinish = null;
            if (callback != null)
            {
                callback(success);
            }
        }

        public void Pause()
        {
            if (isRunning)
            {
                isPaused = true;
            }
        }

        public void UpdateGraph()
        {
            if (isRunning && !isPaused)
            {
                OnGraphUpdate();
            }
        }

        protected virtual void OnGraphStarted()
        {
        }

        protected virtual void OnGraphUpdate()
        {
        }

        protected virtual void OnGraphStopped()
        {
        }

        // Hands the event to every node of this graph while it runs.
        public void SendEvent(EventData eventData)
        {
            if (!isRunning || this == null)
            {
                return;
            }
            foreach (Node node in allNodes.ToArray())
            {
                node.OnEventReceived(eventData);
            }
        }

        // Hands the event to every running graph.
        public static void SendGlobalEvent(EventData eventData)
        {
            runningGraphs.RemoveAll(g => g == null);
            foreach (Graph graph in runningGraphs.ToArray())
            {
                graph.SendEvent(eventData);
            }
        }

        // Object.Instantiate of a graph reads its graph file again, so the copy shares no node or
        // task with the original.
        protected override UnityEngine.Object CloneObject()
        {
            if (source == null)
            {
                return base.CloneObject();
            }
            Graph copy = GraphLoader.Read(source, name);
            copy.name = name;
            return copy;
        }
    }

    public abstract class Node
    {
        private string customName;
        private readonly List<KeyValuePair<MonoBehaviour, Coroutine>> coroutines = new List<KeyValuePair<MonoBehaviour, Coroutine>>();

        public Graph graph { get; internal set; }
        public Status status { get; protected set; }

        // The name given in the graph file, else the [Name] of the class, else the class name.
        public virtual string name
        {
            get
            {
                if (customName != null)
                {
                    return customName;
                }
                NameAttribute attribute = (NameAttribute)Attribute.GetCustomAttribute(GetType(), typeof(NameAttribute));
                return attribute != null ? attribute.name : GetType().Name;
            }
            set { customName = value; }
        }

        public Component graphAgent
        {
            get { return graph != null ? graph.agent : null; }
        }

        public IBlackboard graphBlackboard
        {
            get { return graph != null ? graph.blackboard : null; }
        }

        // Runs on the graph's agent when it is an enabled MonoBehaviour, else on MonoManager; the
        // coroutines still running when the graph stops are stopped.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            MonoBehaviour host = graphAgent as MonoBehaviour;
            if (host == null || !host.isActiveAndEnabled)
            {
                host = MonoManager.current;
            }
            Coroutine coroutine = host.StartCoroutine(routine);
            coroutines.Add(new KeyValuePair<MonoBehaviour, Coroutine>(host, coroutine));
            return coroutine;
        }

        internal void StopCoroutines()
        {
            foreach (KeyValuePair<MonoBehaviour, Coroutine> pair in coroutines)
            {
                if (pair.Key != null && pair.Value != null)
                {
                    pair.Key.StopCoroutine(pair.Value);
                }
            }
            coroutines.Clear();
        }

        public virtual void OnGraphStarted()
        {
        }

        public virtual void OnGraphStopped()
        {
        }

        internal virtual void OnEventReceived(EventData eventData)
        {
        }

        public override string ToString()
        {
            return name;
        }
    }

    public abstract class Connection
    {
        private bool _isActive = true;

        public bool isActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    }

    public class EventData
    {
        public string name;

        public EventData(string name)
        {
            this.name = name;
        }

        internal virtual object GetValue()
        {
            return null;
        }
    }

    public class EventData<T> : EventData
    {
        public T value;

        public EventData(string name, T value) : base(name)
        {
            this.value = value;
        }

        internal override object GetValue()
        {
            return value;
        }
    }

    // Runs its own copy of the assigned graph asset, with itself as the agent and its blackboard
    // (the Blackboard component of its object when none is set). The graph starts at Start and
    // again whenever the owner is re-enabled, stops when it is disabled or destroyed, and is
    // updated in the owner's Update.
    public abstract class GraphOwner : MonoBehaviour
    {
        private Graph asset;
        private Graph instance;
        private IBlackboard _blackboard;
        private bool startCalled;

        public IBlackboard blackboard
        {
            get
            {
                if (_blackboard == null)
                {
                    _blackboard = GetComponent<Blackboard>();
                }
                return _blackboard;
            }
            set { _blackboard = value; }
        }

        // The running copy once started, else the asset. A graph assigned while the owner runs one
        // replaces it and runs in its place.
        public Graph graph
        {
            get { return instance != null ? instance : asset; }
            set
            {
                bool wasRunning = instance != null && instance.isRunning;
                if (instance != null)
                {
                    instance.Stop(true);
                }
                instance = null;
                asset = value;
                if (wasRunning)
                {
                    StartBehaviour();
                }
            }
        }

        public bool isRunning
        {
            get { return instance != null && instance.isRunning; }
        }

        public void StartBehaviour()
        {
            if (asset == null)
            {
                return;
            }
            if (instance == null)
            {
                instance = UnityEngine.Object.Instantiate(asset);
            }
            if (instance.isRunning && !instance.isPaused)
            {
                return;
            }
            OnBeforeStart(instance);
            instance.StartGraph(this, blackboard, false, null);
        }

        public void StopBehaviour()
        {
            if (instance != null)
            {
                instance.Stop(true);
            }
        }

        public void SendEvent(EventData eventData)
        {
            if (instance != null)
            {
                instance.SendEvent(eventData);
            }
        }

        protected virtual void OnBeforeStart(Graph graphInstance)
        {
        }

        private void Start()
        {
            startCalled = true;
            StartBehaviour();
        }

        private void OnEnable()
        {
            if (startCalled)
            {
                StartBehaviour();
            }
        }

        private void Update()
        {
            if (instance != null && instance.isRunning)
            {
                instance.UpdateGraph();
            }
        }

        private void OnDisable()
        {
            StopBehaviour();
        }

        private void OnDestroy()
        {
            StopBehaviour();
        }
    }

    public abstract class GraphOwner<T> : GraphOwner where T : Graph
    {
        public T behaviour
        {
            get { return (T)graph; }
            set { graph = value; }
        }
    }
}
