// Stand-in for vCenter: the property collector (filter specs walked over the inventory: object specs, traversal specs, selection specs by name, property specs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace VCenterStandIn
{
    /// <summary>
    /// One object found by a filter and the property paths asked of it (null: all).
    /// </summary>
    public sealed class FoundObject
    {
        public ManagedObject Object { get; init; }

        public HashSet<string> Paths { get; set; }
    }

    public sealed class PropertyCollector
    {
        private sealed class Selection
        {
            public string Name;
            public bool IsTraversal;
            public string Type;
            public string Path;
            public bool Skip;
            public List<Selection> Select = new List<Selection>();
        }

        /// <summary>
        /// The base type of each managed object type the inventory holds; a spec for a base type
        /// applies to its derived types.
        /// </summary>
        private static readonly Dictionary<string, string> BaseTypes = new Dictionary<string, string>
        {
            ["ClusterComputeResource"] = "ComputeResource",
            ["ComputeResource"] = "ManagedEntity",
            ["Folder"] = "ManagedEntity",
            ["StoragePod"] = "Folder",
            ["Datacenter"] = "ManagedEntity",
            ["HostSystem"] = "ManagedEntity",
            ["VirtualMachine"] = "ManagedEntity",
            ["VirtualApp"] = "ResourcePool",
            ["ResourcePool"] = "ManagedEntity",
            ["DistributedVirtualPortgroup"] = "Network",
            ["OpaqueNetwork"] = "Network",
            ["Network"] = "ManagedEntity",
            ["Datastore"] = "ManagedEntity",
            ["VmwareDistributedVirtualSwitch"] = "DistributedVirtualSwitch",
            ["DistributedVirtualSwitch"] = "ManagedEntity",
        };

        private readonly Inventory _inventory;

        public PropertyCollector(Inventory inventory)
        {
            _inventory = inventory;
        }

        public static bool IsA(string type, string baseType)
        {
            for (string t = type; t != null; BaseTypes.TryGetValue(t, out t))
            {
                if (t == baseType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The objects of all filter specs (specSet elements), each once, in the order found.
        /// </summary>
        public List<FoundObject> Retrieve(IEnumerable<XElement> specSet)
        {
            var found = new List<FoundObject>();
            var byId = new Dictionary<string, FoundObject>();
            foreach (XElement spec in specSet)
            {
                var propSpecs = spec.Elements(X("propSet")).Select(p => (
                    Type: (string)p.Element(X("type")),
                    All: (bool?)p.Element(X("all")) ?? false,
                    Paths: p.Elements(X("pathSet")).Select(e => e.Value).ToList())).ToList();
                var named = new Dictionary<string, Selection>();
                var visited = new HashSet<(string, List<Selection>)>();

                void Visit(string id, List<Selection> select, bool skip)
                {
                    ManagedObject mo = _inventory.Find(id);
                    // An object that is not in the inventory is skipped, even one named directly
                    // in an objectSet; vCenter answers a missing starting object with a
                    // ManagedObjectNotFound fault.
                    if (mo == null || !visited.Add((id, select)))
                    {
                        return;
                    }
                    if (!skip)
                    {
                        foreach (var p in propSpecs.Where(p => IsA(mo.Type, p.Type)))
                        {
                            if (!byId.TryGetValue(mo.Id, out FoundObject entry))
                            {
                                entry = new FoundObject { Object = mo, Paths = new HashSet<string>() };
                                byId.Add(mo.Id, entry);
                                found.Add(entry);
                            }
                            if (p.All || entry.Paths == null)
                            {
                                entry.Paths = null;
                            }
                            else
                            {
                                entry.Paths.UnionWith(p.Paths);
                            }
                        }
                    }
                    foreach (Selection s in select)
                    {
                        Selection traversal = s.IsTraversal ? s : named.GetValueOrDefault(s.Name ?? string.Empty);
                        if (traversal == null || !IsA(mo.Type, traversal.Type))
                        {
                            continue;
                        }
                        foreach (string child in References(mo, traversal.Path))
                        {
                            Visit(child, traversal.Select, traversal.Skip);
                        }
                    }
                }

                var objectSpecs = spec.Elements(X("objectSet")).Select(o => (
                    Obj: (string)o.Element(X("obj")),
                    Skip: (bool?)o.Element(X("skip")) ?? false,
                    Select: o.Elements(X("selectSet")).Select(s => ParseSelection(s, named)).ToList())).ToList();
                foreach (var o in objectSpecs)
                {
                    Visit(o.Obj, o.Select, o.Skip);
                }
            }
            return found;
        }

        private static Selection ParseSelection(XElement element, Dictionary<string, Selection> named)
        {
            var selection = new Selection
            {
                Name = (string)element.Element(X("name")),
                IsTraversal = element.Element(X("path")) != null,
                Type = (string)element.Element(X("type")),
                Path = (string)element.Element(X("path")),
                Skip = (bool?)element.Element(X("skip")) ?? false,
            };
            selection.Select = element.Elements(X("selectSet")).Select(s => ParseSelection(s, named)).ToList();
            if (selection.IsTraversal && selection.Name != null)
            {
                named[selection.Name] = selection;
            }
            return selection;
        }

        /// <summary>
        /// The ids the property at path refers to (one reference or an array of them).
        /// </summary>
        public IEnumerable<string> References(ManagedObject mo, string path)
        {
            JsonNode value = Property(mo, path);
            if (value is JsonObject o && o.ContainsKey("@value"))
            {
                value = o["@value"];
            }
            IEnumerable<JsonNode> items = value is JsonArray a ? a : new[] { value };
            foreach (JsonObject item in items.OfType<JsonObject>().Where(i => i["@ref"] != null))
            {
                yield return Inventory.ParseRef((string)item["@ref"]).Id;
            }
        }

        /// <summary>
        /// The value at a property path: a property of that full name, or the path walked through
        /// the data objects ("summary.hardware.cpuMhz"). Null when absent.
        /// </summary>
        public static JsonNode Property(ManagedObject mo, string path)
        {
            if (mo.Props.TryGetPropertyValue(path, out JsonNode direct))
            {
                return direct;
            }
            string[] parts = path.Split('.');
            JsonNode current = mo.Props;
            for (int i = 0; i < parts.Length && current != null; i++)
            {
                string rest = string.Join('.', parts.Skip(i));
                if (current is JsonObject co && co.TryGetPropertyValue(rest, out JsonNode flat))
                {
                    return flat;
                }
                current = current is JsonObject obj ? obj[parts[i]] : null;
            }
            return current;
        }

        private static XName X(string name) => XName.Get(name, XmlValueWriter.Vim);
    }
}
