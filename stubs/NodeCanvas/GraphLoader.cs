// Stand-in for NodeCanvas's graph serialization: reads behaviour trees and flow scripts from plain
// JSON graph files, so that Resources.Load<BehaviourTree>(name) and Resources.Load<FlowScript>(name)
// give a graph read from Resources/<name>.json.
//
// Graph file format (comments and trailing commas allowed):
//
//   Behaviour tree:  { "tree": NODE, "repeat": true }            ("repeat" is optional, default true)
//     NODE = { "sequence": [ NODE, ... ] }     runs the nodes in order until one fails
//          | { "selector": [ NODE, ... ] }     runs the nodes in order until one succeeds
//          | { "inverter": NODE }              swaps the node's success and failure
//          | { "condition": "TYPE", "fields": { FIELD: VALUE, ... } }   a ConditionTask
//          | { "action": "TYPE", "fields": { FIELD: VALUE, ... } }      an ActionTask
//
//   Flow script:  { "nodes": [ FLOWNODE, ... ], "links": [ "ID.PORT -> ID.PORT", ... ] }
//     FLOWNODE = { "id": "start", "type": "TYPE", "fields": { FIELD: VALUE, ... }, "in": { PORT: VALUE, ... } }
//     "fields" sets the node's fields before its ports are made; "in" gives unlinked value inputs
//     their value. A link goes from an output port (flow or value) of one node to an input port of
//     another; PORT is the port's name as the node declares it (case ignored) or its ID.
//     Function nodes name their value inputs after their Invoke parameters, their result "Value";
//     callable ones have the flow ports "In" and "Out".
//
//   TYPE: the class name, simple or full, of a task (game tasks in src/ParadoxNotion/Services) or a
//   flow node (src/FlowCanvas/Nodes, and the framework's EnableEvent, UpdateEvent, CustomEvent);
//   generic types as "GetListItem<int>" or "ShuffleList<Vector3>".
//   VALUE: a number, true/false, a string, an enum value by name, [x, y, z] for a Vector3 (any
//   struct built from floats: Vector2, Color, Quaternion...), an array for an array or a list, or
//   { "var": "Name" } to use the blackboard variable of that name (for BBParameter fields and
//   value inputs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using FlowCanvas;
using NodeCanvas.BehaviourTrees;
using ParadoxNotion.Serialization;
using UnityEngine;
using UnityEngine.StandIn;

namespace NodeCanvas.Framework
{
    internal static class GraphLoader
    {
        private static readonly JsonDocumentOptions options = new JsonDocumentOptions
        {
            CommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true
        };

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
                    Graph graph;
                    JsonElement tree;
                    if (root.TryGetProperty("tree", out tree))
                    {
                        graph = ReadTree(root, tree);
                    }
                    else if (root.TryGetProperty("nodes", out tree))
                    {
                        graph = ReadFlow(root);
                    }
                    else
                    {
                        throw new FormatException("neither \"tree\" nor \"nodes\"");
                    }
                    graph.source = text;
                    return graph;
                }
            }
            catch (Exception e) when (!(e is GraphFileException))
            {
                throw new GraphFileException("Graph file " + fileName + ": " + e.Message, e);
            }
        }

        private static BehaviourTree ReadTree(JsonElement root, JsonElement tree)
        {
            BehaviourTree graph = ScriptableObject.CreateInstance<BehaviourTree>();
            JsonElement repeat;
            if (root.TryGetProperty("repeat", out repeat))
            {
                graph.repeat = repeat.GetBoolean();
            }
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
            else if (element.TryGetProperty("action", out value))
            {
                node = new ActionNode { action = (ActionTask)CreateWithFields(value.GetString(), typeof(ActionTask), element) };
            }
            else
            {
                throw new FormatException("unknown tree node " + element.GetRawText());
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
                string id = element.GetProperty("id").GetString();
                if (nodes.ContainsKey(id))
                {
                    throw new FormatException("two nodes with the id " + id);
                }
                FlowNode node = (FlowNode)CreateWithFields(element.GetProperty("type").GetString(), typeof(FlowNode), element);
                node.graph = graph;
                graph.allNodes.Add(node);
                node.GatherPorts();
                JsonElement inputs;
                if (element.TryGetProperty("in", out inputs))
                {
                    foreach (JsonProperty input in inputs.EnumerateObject())
                    {
                        ValueInput port = node.GetInputPort(input.Name) as ValueInput;
                        if (port == null)
                        {
                            throw new FormatException("node " + id + " has no value input " + input.Name);
                        }
                        string varName = JsonValueReader.VariableName(input.Value);
                        if (varName != null)
                        {
                            port.varName = varName;
                        }
                        else
                        {
                            port.SetDefaultValue(JsonValueReader.Read(input.Value, port.type));
                        }
                    }
                }
                nodes[id] = node;
            }
            JsonElement links;
            if (root.TryGetProperty("links", out links))
            {
                foreach (JsonElement link in links.EnumerateArray())
                {
                    string text = link.GetString();
                    int arrow = text.IndexOf("->", StringComparison.Ordinal);
                    if (arrow < 0)
                    {
                        throw new FormatException("link without -> : " + text);
                    }
                    Port source = FindPort(nodes, text.Substring(0, arrow), true);
                    Port target = FindPort(nodes, text.Substring(arrow + 2), false);
                    graph.connections.Add(BinderConnection.Create(source, target));
                }
            }
            return graph;
        }

        private static Port FindPort(Dictionary<string, FlowNode> nodes, string text, bool output)
        {
            text = text.Trim();
            int dot = text.IndexOf('.');
            if (dot < 0)
            {
                throw new FormatException("port without a node id: " + text);
            }
            string id = text.Substring(0, dot).Trim();
            string portName = text.Substring(dot + 1).Trim();
            FlowNode node;
            if (!nodes.TryGetValue(id, out node))
            {
                throw new FormatException("no node with the id " + id);
            }
            Port port = output ? node.GetOutputPort(portName) : node.GetInputPort(portName);
            if (port == null)
            {
                throw new FormatException("node " + id + " has no " + (output ? "output " : "input ") + portName);
            }
            return port;
        }

        private static object CreateWithFields(string typeName, Type baseType, JsonElement element)
        {
            Type type = GraphTypes.Resolve(typeName, baseType);
            object target = Activator.CreateInstance(type);
            JsonElement fields;
            if (element.TryGetProperty("fields", out fields))
            {
                foreach (JsonProperty field in fields.EnumerateObject())
                {
                    JsonValueReader.SetMember(target, field.Name, field.Value);
                }
            }
            return target;
        }
    }

    internal class GraphFileException : Exception
    {
        public GraphFileException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    // Task and node types by the name a graph file gives them.
    internal static class GraphTypes
    {
        private static readonly Dictionary<string, Type> cache = new Dictionary<string, Type>();
        private static readonly Dictionary<string, Type> aliases = new Dictionary<string, Type>
        {
            { "bool", typeof(bool) }, { "int", typeof(int) }, { "float", typeof(float) }, { "double", typeof(double) },
            { "long", typeof(long) }, { "string", typeof(string) }, { "object", typeof(object) }
        };

        public static Type Resolve(string name, Type baseType)
        {
            string key = baseType.Name + ":" + name;
            Type type;
            if (!cache.TryGetValue(key, out type))
            {
                type = Find(name.Trim(), baseType);
                if (type.IsAbstract || type.ContainsGenericParameters)
                {
                    throw new FormatException("type " + name + " cannot be created");
                }
                cache[key] = type;
            }
            return type;
        }

        private static Type Find(string name, Type baseType)
        {
            Type alias;
            if (aliases.TryGetValue(name, out alias))
            {
                return alias;
            }
            int open = name.IndexOf('<');
            if (open < 0)
            {
                return FindNamed(name, baseType, 0);
            }
            string[] argNames = SplitArguments(name.Substring(open + 1, name.LastIndexOf('>') - open - 1));
            Type definition = FindNamed(name.Substring(0, open).Trim(), baseType, argNames.Length);
            Type[] args = Array.ConvertAll(argNames, a => Find(a, typeof(object)));
            return definition.MakeGenericType(args);
        }

        // Splits "int, List<string>" at its top-level commas.
        private static string[] SplitArguments(string text)
        {
            List<string> parts = new List<string>();
            int depth = 0;
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '<')
                {
                    depth++;
                }
                else if (text[i] == '>')
                {
                    depth--;
                }
                else if (text[i] == ',' && depth == 0)
                {
                    parts.Add(text.Substring(start, i - start).Trim());
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start).Trim());
            return parts.ToArray();
        }

        private static Type FindNamed(string name, Type baseType, int arity)
        {
            string clrName = arity > 0 ? name + "`" + arity : name;
            List<Type> found = new List<Type>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type type in TypesOf(assembly))
                {
                    if ((type.FullName == clrName || type.Name == clrName || WasNamed(type, name)) && IsOfBase(type, baseType) && !found.Contains(type))
                    {
                        found.Add(type);
                    }
                }
            }
            if (found.Count == 0)
            {
                throw new FormatException("no " + baseType.Name + " type named " + name);
            }
            if (found.Count > 1)
            {
                // A full name wins, then a type of the game, then one of the base library.
                Type exact = found.FirstOrDefault(t => t.FullName == clrName)
                    ?? SingleOrNull(found.Where(t => t.Assembly == typeof(Graph).Assembly))
                    ?? SingleOrNull(found.Where(t => t.Assembly == typeof(object).Assembly));
                if (exact != null)
                {
                    return exact;
                }
                throw new FormatException("type name " + name + " is ambiguous: " + string.Join(", ", found.Select(t => t.FullName)));
            }
            return found[0];
        }

        private static Type SingleOrNull(IEnumerable<Type> types)
        {
            List<Type> list = types.ToList();
            return list.Count == 1 ? list[0] : null;
        }

        // A node renamed since the graph was made still answers to its old full name.
        private static bool WasNamed(Type type, string name)
        {
            DeserializeFromAttribute attribute = (DeserializeFromAttribute)Attribute.GetCustomAttribute(type, typeof(DeserializeFromAttribute), false);
            return attribute != null && (attribute.previousTypeFullName == name || attribute.previousTypeFullName.EndsWith("." + name, StringComparison.Ordinal));
        }

        private static bool IsOfBase(Type type, Type baseType)
        {
            return (!type.IsNested || type.IsNestedPublic) && baseType.IsAssignableFrom(type);
        }

        private static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}

namespace NodeCanvas.Framework
{
    // Turns the JSON values of a graph file into field, parameter and port values.
    internal static class JsonValueReader
    {
        // The variable name of a { "var": "Name" } value, else null.
        public static string VariableName(JsonElement element)
        {
            JsonElement name;
            if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty("var", out name))
            {
                return name.GetString();
            }
            return null;
        }

        // Sets a field or a settable property (public or not) of the target.
        public static void SetMember(object target, string memberName, JsonElement value)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(memberName, flags | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    field.SetValue(target, Read(value, field.FieldType));
                    return;
                }
                PropertyInfo property = t.GetProperty(memberName, flags | BindingFlags.DeclaredOnly);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(target, Read(value, property.PropertyType));
                    return;
                }
            }
            throw new FormatException(target.GetType().Name + " has no field " + memberName);
        }

        public static object Read(JsonElement element, Type type)
        {
            if (typeof(BBParameter).IsAssignableFrom(type))
            {
                BBParameter parameter = (BBParameter)Activator.CreateInstance(type);
                string varName = VariableName(element);
                if (varName != null)
                {
                    parameter.name = varName;
                }
                else
                {
                    parameter.objectValue = Read(element, parameter.varType);
                }
                return parameter;
            }
            if (element.ValueKind == JsonValueKind.Null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type == typeof(string))
            {
                return element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText();
            }
            if (type.IsEnum)
            {
                return element.ValueKind == JsonValueKind.String
                    ? Enum.Parse(type, element.GetString(), true)
                    : Enum.ToObject(type, element.GetInt64());
            }
            if (type == typeof(bool))
            {
                return element.GetBoolean();
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                return Convert.ChangeType(element.GetDouble(), type, System.Globalization.CultureInfo.InvariantCulture);
            }
            if (type == typeof(object))
            {
                return ReadUntyped(element);
            }
            if (element.ValueKind == JsonValueKind.Array)
            {
                return ReadArray(element, type);
            }
            throw new FormatException("cannot read " + element.GetRawText() + " as " + type.Name);
        }

        private static object ReadUntyped(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                case JsonValueKind.Number:
                    int i;
                    return element.TryGetInt32(out i) ? (object)i : (float)element.GetDouble();
                default:
                    throw new FormatException("cannot read " + element.GetRawText() + " without a type");
            }
        }

        // An array, a list, or a struct built from as many floats (Vector3, Color...).
        private static object ReadArray(JsonElement element, Type type)
        {
            JsonElement[] items = element.EnumerateArray().ToArray();
            if (type.IsArray)
            {
                Array array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                {
                    array.SetValue(Read(items[i], type.GetElementType()), i);
                }
                return array;
            }
            if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(List<>) || type.GetGenericTypeDefinition() == typeof(IList<>)))
            {
                Type itemType = type.GetGenericArguments()[0];
                System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                foreach (JsonElement item in items)
                {
                    list.Add(Read(item, itemType));
                }
                return list;
            }
            if (type.IsValueType)
            {
                Type[] floats = Enumerable.Repeat(typeof(float), items.Length).ToArray();
                ConstructorInfo constructor = type.GetConstructor(floats);
                if (constructor != null)
                {
                    return constructor.Invoke(items.Select(item => (object)(float)item.GetDouble()).ToArray());
                }
            }
            throw new FormatException("cannot read " + element.GetRawText() + " as " + type.Name);
        }
    }
}
