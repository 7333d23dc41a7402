// Stand-in for NodeCanvas's graph serialization: reads behaviour trees and flow scripts from plain
// JSON graph files, so that Resources.Load<BehaviourTree>(name) and Resources.Load<FlowScript>(name)
// give a graph read from Resources/<name>.json.
//
// Graph file format (comments allowed):
//
//   Behaviour tree:  { "tree": NODE }
//     NODE = { "sequence": [ NODE, ... ] }     runs the nodes in order until one fails
//          | { "selector": [ NODE, ... ] }     runs the nodes in order until one succeeds
//          | { "inverter": NODE }              swaps the node's success and failure
//          | { "condition": "TYPE", "fields": { FIELD: VALUE, ... } }   a ConditionTask
//          | { "action": "TYPE", "fields": { FIELD: VALUE, ... } }      an ActionTask
//
//   Flow script:  { "nodes": [ FLOWNODE, ... ], "links": [ "ID.PORT -> ID.PORT", ... ] }
//     FLOWNODE = { "id": "start", "type": "TYPE", "in": { PORT: VALUE, ... } }
//     "in" gives unlinked value inputs their value. A link goes from an output port (flow or value)
//     of one node to an input port of the same type of another; PORT is the port's name as the
//     node declares it. Function nodes name their value inputs after their Invoke parameters, their
//     result "Value"; callable ones have the flow ports "In" and "Out".
//
//   TYPE: the class name of a task (game tasks in src/ParadoxNotion/Services) or a flow node
//   (src/FlowCanvas/Nodes, and the framework's EnableEvent and CustomEvent).
//   VALUE: a number, true/false, a string, or [x, y, z] for a Vector3 (any struct built from
//   floats: Quaternion...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using FlowCanvas;
using NodeCanvas.BehaviourTrees;
using UnityEngine;
using UnityEngine.StandIn;

namespace NodeCanvas.Framework
{
    internal static class GraphLoader
    {
        private static readonly JsonDocumentOptions options = new JsonDocumentOptions
        {
            CommentHandling = JsonCommentHandling.Skip
        };

        // The task and node classes a graph file may name, by class name.
        private static readonly ILookup<string, Type> typesByName = typeof(Graph).Assembly.GetTypes().ToLookup(t => t.Name);

        // Runs when the assembly loads, before anything can call Resources.Load.
#pragma warning disable CA2255
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Register()
        {
            Host.RegisterAssetLoader(typeof(Graph), Load);
        }
#pragma warning restore CA2255

        // Resources/<path>.json, or null when there is no such file.
        private static UnityEngine.Object Load(string path)
        {
            string file = Path.Combine(Host.ResourcesPath, path.Replace('/', Path.DirectorySeparatorChar) + ".json");
            if (!File.Exists(file))
            {
                return null;
            }
            string name = Path.GetFileName(path);
            Graph graph = Read(File.ReadAllText(file), name);
            graph.name = name;
            return graph;
        }

        public static Graph Read(string text, string fileName)
        {
            try
            {
                using (JsonDocument document = JsonDocument.Parse(text, options))
                {
                    JsonElement root = document.RootElement;
                    JsonElement tree;
                    Graph graph = root.TryGetProperty("tree", out tree) ? ReadTree(tree) : ReadFlow(root);
                    graph.source = text;
                    return graph;
                }
            }
            catch (Exception e)
            {
                throw new FormatException("Graph file " + fileName + ": " + e.Message, e);
            }
        }

        private static BehaviourTree ReadTree(JsonElement tree)
        {
            BehaviourTree graph = ScriptableObject.CreateInstance<BehaviourTree>();
            graph.primeNode = ReadTreeNode(graph, tree);
            return graph;
        }

        private static BTNode ReadTreeNode(BehaviourTree graph, JsonElement element)
        {
            BTNode node;
            JsonElement value;
            if (element.TryGetProperty("sequence", out value) || element.TryGetProperty("selector", out value))
            {
                BTComposite composite = element.TryGetProperty("sequence", out _) ? (BTComposite)new Sequencer() : new Selector();
                foreach (JsonElement child in value.EnumerateArray())
                {
                    composite.children.Add(ReadTreeNode(graph, child));
                }
                node = composite;
            }
            else if (element.TryGetProperty("inverter", out value))
            {
                node = new Inverter { child = ReadTreeNode(graph, value) };
            }
            else if (element.TryGetProperty("condition", out value))
            {
                node = new ConditionNode { condition = (ConditionTask)CreateWithFields(value.GetString(), typeof(ConditionTask), element) };
            }
            else
            {
                node = new ActionNode { action = (ActionTask)CreateWithFields(element.GetProperty("action").GetString(), typeof(ActionTask), element) };
            }
            node.graph = graph;
            graph.allNodes.Add(node);
            return node;
        }

        private static FlowScript ReadFlow(JsonElement root)
        {
            FlowScript graph = ScriptableObject.CreateInstance<FlowScript>();
            Dictionary<string, FlowNode> nodes = new Dictionary<string, FlowNode>();
            foreach (JsonElement element in root.GetProperty("nodes").EnumerateArray())
            {
                FlowNode node = (FlowNode)CreateWithFields(element.GetProperty("type").GetString(), typeof(FlowNode), element);
                node.graph = graph;
                graph.allNodes.Add(node);
                node.GatherPorts();
                JsonElement inputs;
                if (element.TryGetProperty("in", out inputs))
                {
                    foreach (JsonProperty input in inputs.EnumerateObject())
                    {
                        ValueInput port = (ValueInput)node.GetPort(input.Name, false);
                        port.SetDefaultValue(ReadValue(input.Value, port.type));
                    }
                }
                nodes.Add(element.GetProperty("id").GetString(), node);
            }
            foreach (JsonElement link in root.GetProperty("links").EnumerateArray())
            {
                string[] ends = link.GetString().Split("->");
                BinderConnection.Link(FindPort(nodes, ends[0], true), FindPort(nodes, ends[1], false));
            }
            return graph;
        }

        // "ID.PORT" of the nodes read.
        private static Port FindPort(Dictionary<string, FlowNode> nodes, string text, bool output)
        {
            string[] parts = text.Trim().Split('.', 2);
            Port port = nodes[parts[0]].GetPort(parts[1], output);
            if (port == null)
            {
                throw new FormatException("node " + parts[0] + " has no " + (output ? "output " : "input ") + parts[1]);
            }
            return port;
        }

        // An object of the type of that class name deriving from baseType, with the "fields" of the
        // element set.
        private static object CreateWithFields(string typeName, Type baseType, JsonElement element)
        {
            Type[] types = typesByName[typeName].Where(baseType.IsAssignableFrom).ToArray();
            if (types.Length != 1)
            {
                throw new FormatException(types.Length + " " + baseType.Name + " types named " + typeName);
            }
            object target = Activator.CreateInstance(types[0]);
            JsonElement fields;
            if (element.TryGetProperty("fields", out fields))
            {
                foreach (JsonProperty field in fields.EnumerateObject())
                {
                    System.Reflection.FieldInfo info = target.GetType().GetField(field.Name);
                    info.SetValue(target, ReadValue(field.Value, info.FieldType));
                }
            }
            return target;
        }

        private static object ReadValue(JsonElement element, Type type)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(BBParameter<>))
            {
                return Activator.CreateInstance(type, ReadValue(element, type.GetGenericArguments()[0]));
            }
            if (type == typeof(string))
            {
                return element.GetString();
            }
            if (type == typeof(bool))
            {
                return element.GetBoolean();
            }
            if (element.ValueKind == JsonValueKind.Array)
            {
                // A struct built from as many floats (Vector3, Quaternion...).
                object[] floats = element.EnumerateArray().Select(item => (object)(float)item.GetDouble()).ToArray();
                return Activator.CreateInstance(type, floats);
            }
            return Convert.ChangeType(element.GetDouble(), type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
