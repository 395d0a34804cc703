// Stand-in for vCenter: the host network system's NIC hints and the datastore browser's sub-folder search (the files that the inventory VMs' layoutEx places on the datastore), run as tasks that finish at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace VCenterStandIn
{
    public sealed class HostServices
    {
        private const string Xsi = "{http://www.w3.org/2001/XMLSchema-instance}type";

        /// <summary>
        /// The FileInfo type the browser reports for a layoutEx file type; other files are plain
        /// FileInfo.
        /// </summary>
        private static readonly Dictionary<string, string> FileTypes = new Dictionary<string, string>
        {
            ["config"] = "VmConfigFileInfo",
            ["nvram"] = "VmNvramFileInfo",
            ["log"] = "VmLogFileInfo",
            ["diskDescriptor"] = "VmDiskFileInfo",
            ["snapshotData"] = "VmSnapshotFileInfo",
        };

        private readonly Inventory _inventory;
        private int _lastTask;

        public HostServices(Inventory inventory)
        {
            _inventory = inventory;
        }

        /// <summary>
        /// One hint per device, with no observed subnets or switch ports: the inventory holds none.
        /// </summary>
        public static void WriteNetworkHints(XmlWriter r, IEnumerable<string> devices)
        {
            foreach (string device in devices)
            {
                r.WriteStartElement("returnval", XmlValueWriter.Vim);
                r.WriteElementString("device", XmlValueWriter.Vim, device);
                r.WriteEndElement();
            }
        }

        /// <summary>
        /// Searches "[datastore] folder" and below. A spec whose queries are all VmDiskFileQuery
        /// finds the disks only (with capacity and thin provisioning from the VM's disk device);
        /// any other finds every file, typed by its layoutEx file type. Answers a task reference;
        /// the task's info holds the results.
        /// </summary>
        public void SearchDatastoreSubFolders(XmlWriter r, XElement call)
        {
            string path = (string)call.Element(V("datastorePath")) ?? string.Empty;
            int close = path.IndexOf(']');
            string datastoreName = close > 0 ? path.Substring(1, close - 1) : path;
            string prefix = "[" + datastoreName + "] " + (close > 0 ? path.Substring(close + 1).Trim() : string.Empty);
            ManagedObject datastore = _inventory.OfType("Datastore").FirstOrDefault(d => (string)d.Props["name"] == datastoreName);
            var queries = call.Element(V("searchSpec"))?.Elements(V("query")).Select(q => (string)q.Attribute(Xsi) ?? "FileQuery").ToList() ?? new List<string>();
            bool disksOnly = queries.Count > 0 && queries.All(q => q == "VmDiskFileQuery");

            var folders = new Dictionary<string, JsonArray>();
            foreach (ManagedObject vm in _inventory.OfType("VirtualMachine"))
            {
                var disks = new Dictionary<string, JsonObject>();
                foreach (JsonObject device in (PropertyCollector.Property(vm, "config.hardware.device") as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                {
                    if (device["backing"]?["fileName"] is JsonValue fileName)
                    {
                        disks.TryAdd((string)fileName, device);
                    }
                }
                foreach (JsonObject file in (PropertyCollector.Property(vm, "layoutEx.file") as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                {
                    string name = (string)file["name"];
                    int slash = name.LastIndexOf('/');
                    if (slash < 0 || !name.StartsWith(prefix, StringComparison.Ordinal))
                    {
                        continue;
                    }
                    string type = FileTypes.GetValueOrDefault((string)file["type"], "FileInfo");
                    if (disksOnly && type != "VmDiskFileInfo")
                    {
                        continue;
                    }
                    var info = new JsonObject { ["@type"] = type, ["path"] = name.Substring(slash + 1), ["fileSize"] = file["size"]?.DeepClone() };
                    if (type == "VmDiskFileInfo" && disks.TryGetValue(name, out JsonObject disk))
                    {
                        info["capacityKb"] = disk["capacityInKB"]?.DeepClone();
                        info["thin"] = disk["backing"]["thinProvisioned"]?.DeepClone() ?? false;
                    }
                    string folder = name.Substring(0, slash);
                    if (!folders.TryGetValue(folder, out JsonArray files))
                    {
                        folders[folder] = files = new JsonArray();
                    }
                    files.Add(info);
                }
            }

            var results = new JsonArray(folders.Select(f => (JsonNode)new JsonObject
            {
                ["@type"] = "HostDatastoreBrowserSearchResults",
                ["datastore"] = datastore == null ? null : new JsonObject { ["@ref"] = "Datastore:" + datastore.Id },
                ["folderPath"] = f.Key,
                ["file"] = f.Value,
            }).ToArray());
            string taskId = "task-" + Interlocked.Increment(ref _lastTask);
            string now = XmlValueWriter.Time(DateTime.UtcNow);
            _inventory.Add("Task", taskId, new JsonObject
            {
                ["info"] = new JsonObject
                {
                    ["@type"] = "TaskInfo",
                    ["key"] = taskId,
                    ["task"] = new JsonObject { ["@ref"] = "Task:" + taskId },
                    ["name"] = "SearchDatastoreSubFolders_Task",
                    ["descriptionId"] = "host.DatastoreBrowser.searchSubFolders",
                    ["entity"] = datastore == null ? null : new JsonObject { ["@ref"] = "Datastore:" + datastore.Id },
                    ["entityName"] = datastoreName,
                    ["state"] = "success",
                    ["cancelled"] = false,
                    ["cancelable"] = false,
                    ["result"] = new JsonObject { ["@type"] = "ArrayOfHostDatastoreBrowserSearchResults", ["@value"] = results },
                    ["queueTime"] = now,
                    ["startTime"] = now,
                    ["completeTime"] = now,
                    ["eventChainId"] = 0,
                },
            });
            r.WriteStartElement("returnval", XmlValueWriter.Vim);
            r.WriteAttributeString("type", "Task");
            r.WriteString(taskId);
            r.WriteEndElement();
        }

        private static XName V(string name) => XName.Get(name, XmlValueWriter.Vim);
    }
}
