// Stand-in for the single-use COM host's remote performance monitor (004's native server, run out of process): a managed monitor that connects to the hosts of a counter data file (RPM_STANDIN_DATA, else rpm-counters.json beside the program) and answers their performance objects, instances and counters from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;
using RemotePerformanceMonitor;

namespace Cyleno.ComHostSingleuse
{
    /// <summary>
    /// The data file lists the reachable hosts, the account that may read each one and its performance objects:
    /// {"hosts":[{"name":"hv01.lab.test","user":"LAB\\admin","password":"...","objects":{"Memory":[{"instance":"",
    /// "counters":{"Available Bytes":1024}}]}}]}. An object's instances may repeat a name.
    /// </summary>
    public class RpmOuterClass : IRpm
    {
        internal const int RpcServerUnavailable = unchecked((int)0x800706BA);
        private const int AccessDenied = unchecked((int)0x80070005);
        private const int ObjectNotFound = unchecked((int)0xC0000BB8); // PDH_CSTATUS_NO_OBJECT

        private JsonObject m_Objects;
        private readonly List<PerfObjectMonitorStandIn> m_Monitors = new List<PerfObjectMonitorStandIn>();

        public void Connect(string i_MachineName, int i_Port, string i_UserName, string i_Password, string i_PrivateKey, string i_PrivateKeyPassword)
        {
            string server = i_MachineName.TrimStart('\\');
            JsonObject host = LoadHosts()?.OfType<JsonObject>()
                .FirstOrDefault(h => string.Equals((string)h["name"], server, StringComparison.OrdinalIgnoreCase));
            if (host == null)
                throw new COMException("The RPC server is unavailable.", RpcServerUnavailable);
            if (!string.Equals((string)host["user"], i_UserName, StringComparison.OrdinalIgnoreCase) || (string)host["password"] != i_Password)
                throw new COMException("Access is denied.", AccessDenied);
            m_Objects = host["objects"] as JsonObject ?? new JsonObject();
        }

        private static JsonArray LoadHosts()
        {
            string path = Environment.GetEnvironmentVariable("RPM_STANDIN_DATA") ?? Path.Combine(AppContext.BaseDirectory, "rpm-counters.json");
            return File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path))?["hosts"]?.AsArray() : null;
        }

        public void Disconnect()
        {
            lock (m_Monitors)
                m_Monitors.Clear();
            m_Objects = null;
        }

        public IPerfObjectMonitorManager CreateMonitor(int i_ObjectType) =>
            throw new NotSupportedException("The stand-in knows performance objects by name only.");

        public IPerfObjectMonitorManager CreateMonitorByName(string i_ObjectName)
        {
            if (m_Objects == null)
                throw new COMException("The RPC server is unavailable.", RpcServerUnavailable);
            if (!m_Objects.ContainsKey(i_ObjectName))
                throw new COMException("The specified object was not found on the computer.", ObjectNotFound);
            var monitor = new PerfObjectMonitorStandIn(this, i_ObjectName);
            lock (m_Monitors)
                m_Monitors.Add(monitor);
            return monitor;
        }

        public void Update() => UpdateSync();

        /// <summary>
        /// Takes one sample of every started monitor and hands the monitors back as an array.
        /// </summary>
        public object UpdateSync()
        {
            PerfObjectMonitorStandIn[] started;
            lock (m_Monitors)
                started = m_Monitors.Where(m => m.IsStarted).ToArray();
            foreach (var monitor in started)
                monitor.Sample(m_Objects?[monitor.Name] as JsonArray);
            return started.Cast<IPerfObjectMonitor>().ToArray();
        }

        public bool IsMonitorExists(int i_ObjectType) => false;

        public bool IsMonitorExistsByName(string i_ObjectName)
        {
            lock (m_Monitors)
                return m_Monitors.Any(m => m.Name == i_ObjectName);
        }

        public string ExecuteCommand(string i_Command) =>
            throw new NotSupportedException("The stand-in runs no commands on the host.");

        public bool AddAdminConnection { get; set; }

        public bool AddSuffixToInstanceIfAvail { get; set; }

        public bool SkipTotalInstances { get; set; }
    }

    /// <summary>
    /// A monitor of one performance object: the counters added to it are read for each of the object's instances
    /// on every sample.
    /// </summary>
    internal class PerfObjectMonitorStandIn : IPerfObjectMonitor
    {
        private readonly RpmOuterClass m_Rpm;
        private readonly List<string> m_Counters = new List<string>();
        private List<object> m_Instances = new List<object>();

        public PerfObjectMonitorStandIn(RpmOuterClass i_Rpm, string i_Name)
        {
            m_Rpm = i_Rpm;
            Name = i_Name;
        }

        public string Name { get; }

        public bool IsStarted { get; private set; }

        public DupInstancesNameResolveTypes DupInstNameResolveType { get; set; } = DupInstancesNameResolveTypes.dinrt_Continue;

        public void Start() => IsStarted = true;

        public void Stop() => IsStarted = false;

        public void AddCounter(string i_Name)
        {
            lock (m_Counters)
                m_Counters.Add(i_Name);
        }

        public void AddCounters(string[] i_Names)
        {
            lock (m_Counters)
                m_Counters.AddRange(i_Names ?? Array.Empty<string>());
        }

        internal void Sample(JsonArray i_Instances)
        {
            string[] counters;
            lock (m_Counters)
                counters = m_Counters.Distinct().ToArray();
            var seen = new Dictionary<string, int>();
            var instances = new List<object>();
            foreach (JsonObject data in (i_Instances ?? new JsonArray()).OfType<JsonObject>())
            {
                string name = (string)data["instance"] ?? string.Empty;
                if (m_Rpm.SkipTotalInstances && name == "_Total")
                    continue;
                seen[name] = seen.TryGetValue(name, out int count) ? count + 1 : 0;
                if (seen[name] > 0)
                {
                    if (DupInstNameResolveType == DupInstancesNameResolveTypes.DupInstWithCount)
                        name += "#" + seen[name];
                    else if (DupInstNameResolveType != DupInstancesNameResolveTypes.dinrt_Continue)
                        throw new COMException($"Duplicate instance name '{name}' of '{Name}'.", unchecked((int)0x80070050));
                }
                var values = data["counters"] as JsonObject;
                instances.Add(new PerfObjectInstanceStandIn(name, counters.Select(c =>
                    new PerfCounterStandIn(c, values != null && values.TryGetPropertyValue(c, out var v) ? (double?)v : null)).ToList<object>()));
            }
            m_Instances = instances;
        }

        public ObjectCollection GetInstances() => new ObjectCollectionStandIn(m_Instances);

        public ObjectCollection LockInstances() => GetInstances();

    }

    internal class PerfObjectInstanceStandIn : IPerfObjectInstance
    {
        private readonly List<object> m_Counters;

        public PerfObjectInstanceStandIn(string i_Name, List<object> i_Counters)
        {
            Name = i_Name;
            m_Counters = i_Counters;
        }

        public string Name { get; }

        public ObjectCollection GetCounters() => new ObjectCollectionStandIn(m_Counters);

        public ObjectCollection LockCounters() => GetCounters();

        public bool FindCounter(int i_Id, out IPerfCounter o_ppCounter)
        {
            // Counters are known by name here; the native counter ids are not.
            o_ppCounter = null;
            return false;
        }
    }

    internal class PerfCounterStandIn : IPerfCounter
    {
        public PerfCounterStandIn(string i_Name, double? i_Value)
        {
            Name = i_Name;
            Value = i_Value ?? 0d;
            Status = i_Value == null ? CounterStatuses.cstat_NotSupported : CounterStatuses.cstat_Ok;
        }

        public string Name { get; }

        public object Value { get; }

        public CounterStatuses Status { get; }
    }

    /// <summary>
    /// A collection indexed from 1, as the native collections are.
    /// </summary>
    internal class ObjectCollectionStandIn : ObjectCollection
    {
        private readonly List<object> m_Items;

        public ObjectCollectionStandIn(List<object> i_Items) => m_Items = i_Items;

        public void Lock() { }

        public void Unlock() { }

        public int Count => m_Items.Count;

        public object this[int i_Index] => i_Index >= 1 && i_Index <= m_Items.Count
            ? m_Items[i_Index - 1]
            : throw new COMException("Invalid index.", unchecked((int)0x8002000B)); // DISP_E_BADINDEX
    }
}
