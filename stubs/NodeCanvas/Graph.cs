// Stand-in for NodeCanvas's graph core (NodeCanvas.Framework): Graph, the asset holding nodes that
// runs against an agent and a blackboard; Node; Connection; EventData; and GraphOwner, the
// component that runs its own copy of a graph asset and ticks it in its Update.
using System;
using System.Collections;
using System.Collections.Generic;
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

        public Component agent { get; private set; }
        public IBlackboard blackboard { get; private set; }
        public bool isRunning { get; private set; }

        // Starts the graph with this agent and blackboard; whoever started it calls UpdateGraph
        // (GraphOwner does). The game updates its graphs itself and asks for no callback: it
        // passes false and null.
        public void StartGraph(Component agent, IBlackboard blackboard, bool autoUpdate, Action<bool> callback)
        {
            if (isRunning)
            {
                return;
            }
            this.agent = agent;
            this.blackboard = blackboard;
            isRunning = true;
            runningGraphs.Add(this);
            foreach (Node node in allNodes.ToArray())
            {
                node.OnGraphStarted();
            }
        }

        // success would go to the start callback, which the game never gives.
        public void Stop(bool success)
        {
            if (!isRunning)
            {
                return;
            }
            isRunning = false;
            runningGraphs.Remove(this);
            foreach (Node node in allNodes)
            {
                node.StopCoroutines();
                node.OnGraphStopped();
            }
            OnGraphStopped();
        }

        public void UpdateGraph()
        {
            if (isRunning)
            {
                OnGraphUpdate();
            }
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
            Graph copy = GraphLoader.Read(source, name);
            copy.name = name;
            return copy;
        }
    }

    public abstract class Node
    {
        private readonly List<KeyValuePair<MonoBehaviour, Coroutine>> coroutines = new List<KeyValuePair<MonoBehaviour, Coroutine>>();

        public Graph graph { get; internal set; }

        public virtual string name
        {
            get { return GetType().Name; }
        }

        public IBlackboard graphBlackboard
        {
            get { return graph != null ? graph.blackboard : null; }
        }

        // Runs on the graph's agent when it is an enabled MonoBehaviour, else on MonoManager; the
        // coroutines still running when the graph stops are stopped.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            MonoBehaviour host = graph.agent as MonoBehaviour;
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
    }

    public abstract class Connection
    {
        public bool isActive { get; set; } = true;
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

    // Runs its own copy of the assigned graph asset, with itself as the agent and the blackboard it
    // is given. The graph starts at Start and again whenever the owner is re-enabled, stops when it
    // is disabled or destroyed, and is updated in the owner's Update.
    public abstract class GraphOwner : MonoBehaviour
    {
        private Graph asset;
        private Graph instance;
        private bool startCalled;

        public IBlackboard blackboard { get; set; }

        // The running copy once started, else the asset. Assigning a graph stops the copy of the
        // previous one.
        public Graph graph
        {
            get { return instance != null ? instance : asset; }
            set
            {
                StopBehaviour();
                instance = null;
                asset = value;
            }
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
            instance.StartGraph(this, blackboard, false, null);
        }

        public void SendEvent(EventData eventData)
        {
            if (instance != null)
            {
                instance.SendEvent(eventData);
            }
        }

        private void StopBehaviour()
        {
            if (instance != null)
            {
                instance.Stop(true);
            }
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
            if (instance != null)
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
