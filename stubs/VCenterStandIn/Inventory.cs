// Stand-in for vCenter: the inventory file (objects with their properties, users, settings, performance counters and samples, tags) and what is derived from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace VCenterStandIn
{
    /// <summary>
    /// A managed object: its type, its id (the reference value) and its properties. Property
    /// values follow the inventory notation: {"@ref":"Type:id"} is a reference, {"@type":T,"@value":v}
    /// a value of vim25 or xsd type T, {"@type":T, fields...} a data object, arrays and plain JSON
    /// values as they are.
    /// </summary>
    public sealed class ManagedObject
    {
        public string Type { get; init; }

        public string Id { get; init; }

        public JsonObject Props { get; init; }
    }

    public sealed class Inventory
    {
        public const string PropertyCollectorId = "propertyCollector";
        public const string SessionManagerId = "SessionManager";
        public const string PerfManagerId = "PerfMgr";
        public const string SettingId = "VpxSettings";

        private readonly Dictionary<string, ManagedObject> _objects = new Dictionary<string, ManagedObject>();

        public JsonObject About { get; private set; }

        public string RootFolder { get; private set; }

        public JsonArray Users { get; private set; }

        /// <summary>
        /// Most objects in one RetrievePropertiesEx page; the rest come through ContinueRetrievePropertiesEx.
        /// </summary>
        public int PageSize { get; private set; }

        public int RefreshRate { get; private set; }

        public JsonArray Counters { get; private set; }

        public JsonArray Samples { get; private set; }

        public JsonArray Categories { get; private set; }

        public JsonArray Tags { get; private set; }

        public bool IsVCenter => (string)About["apiType"] == "VirtualCenter";

        /// <summary>
        /// The event manager's events (vim25 Event data objects) and the task manager's tasks (TaskInfo data objects).
        /// </summary>
        public JsonArray Events { get; private set; }

        public JsonArray Tasks { get; private set; }

        public static Inventory Load(string path)
        {
            var root = JsonNode.Parse(File.ReadAllText(path)).AsObject();
            var perf = root["perf"]?.AsObject() ?? new JsonObject();
            var tagging = root["tagging"]?.AsObject() ?? new JsonObject();
            var inventory = new Inventory
            {
                About = root["about"].AsObject(),
                RootFolder = (string)root["rootFolder"],
                Users = root["users"].AsArray(),
                PageSize = (int?)root["pageSize"] ?? 100,
                RefreshRate = (int?)perf["refreshRate"] ?? 20,
                Counters = perf["counters"]?.AsArray() ?? new JsonArray(),
                Samples = perf["samples"]?.AsArray() ?? new JsonArray(),
                Categories = tagging["categories"]?.AsArray() ?? new JsonArray(),
                Tags = tagging["tags"]?.AsArray() ?? new JsonArray(),
                Events = root["events"]?.AsArray() ?? new JsonArray(),
                Tasks = root["tasks"]?.AsArray() ?? new JsonArray(),
            };
            foreach (JsonObject item in root["objects"].AsArray().Cast<JsonObject>())
            {
                inventory.Add((string)item["type"], (string)item["id"], item["props"]?.AsObject() ?? new JsonObject());
            }

            // The managers whose properties the client reads through the property collector.
            inventory.Add("PerformanceManager", PerfManagerId, new JsonObject
            {
                ["perfCounter"] = new JsonObject { ["@type"] = "ArrayOfPerfCounterInfo", ["@value"] = new JsonArray(inventory.Counters.Select(c => (JsonNode)CounterInfo(c.AsObject())).ToArray()) },
                ["historicalInterval"] = new JsonObject { ["@type"] = "ArrayOfPerfInterval", ["@value"] = perf["historicalIntervals"]?.DeepClone() ?? new JsonArray() },
            });
            var settings = new JsonArray();
            foreach (JsonObject setting in (root["settings"]?.AsArray() ?? new JsonArray()).Cast<JsonObject>())
            {
                settings.Add(new JsonObject
                {
                    ["@type"] = "OptionValue",
                    ["key"] = setting["key"]?.DeepClone(),
                    ["value"] = new JsonObject { ["@type"] = "xsd:string", ["@value"] = setting["value"]?.DeepClone() },
                });
            }
            inventory.Add("OptionManager", SettingId, new JsonObject { ["setting"] = new JsonObject { ["@type"] = "ArrayOfOptionValue", ["@value"] = settings } });
            return inventory;
        }

        /// <summary>
        /// Adds or replaces an object (the stand-in's own, such as a task it starts).
        /// </summary>
        public void Add(string type, string id, JsonObject props)
        {
            lock (_objects)
            {
                _objects[id] = new ManagedObject { Type = type, Id = id, Props = props };
            }
        }

        public List<ManagedObject> OfType(string type)
        {
            lock (_objects)
            {
                return _objects.Values.Where(o => o.Type == type).ToList();
            }
        }

        /// <summary>
        /// The inventory's object of a type that has one instance (a manager), or null.
        /// </summary>
        public ManagedObject FindByType(string type) => OfType(type).FirstOrDefault();

        public ManagedObject Find(string id)
        {
            lock (_objects)
            {
                _objects.TryGetValue(id ?? string.Empty, out ManagedObject found);
                return found;
            }
        }

        /// <summary>
        /// A PerfCounterInfo data object from an inventory counter (key, group, name, unit, rollupType,
        /// statsType, level, label).
        /// </summary>
        public static JsonObject CounterInfo(JsonObject counter)
        {
            JsonObject Element(string key, string label) => new JsonObject { ["@type"] = "ElementDescription", ["label"] = label, ["summary"] = label, ["key"] = key };
            return new JsonObject
            {
                ["@type"] = "PerfCounterInfo",
                ["key"] = (int)counter["key"],
                ["nameInfo"] = Element((string)counter["name"], (string)counter["label"] ?? (string)counter["name"]),
                ["groupInfo"] = Element((string)counter["group"], (string)counter["group"]),
                ["unitInfo"] = Element((string)counter["unit"], (string)counter["unit"]),
                ["rollupType"] = (string)counter["rollupType"],
                ["statsType"] = (string)counter["statsType"],
                ["level"] = (int?)counter["level"] ?? 1,
                ["perDeviceLevel"] = (int?)counter["level"] ?? 1,
            };
        }

        /// <summary>
        /// True when the user name is known and the password is its password.
        /// </summary>
        public JsonObject FindUser(string userName, string password)
        {
            return Users.Cast<JsonObject>().FirstOrDefault(u =>
                string.Equals((string)u["userName"], userName, StringComparison.OrdinalIgnoreCase) && (string)u["password"] == password);
        }

        /// <summary>
        /// Splits "Type:id".
        /// </summary>
        public static (string Type, string Id) ParseRef(string reference)
        {
            int colon = reference.IndexOf(':');
            return (reference.Substring(0, colon), reference.Substring(colon + 1));
        }
    }
}
