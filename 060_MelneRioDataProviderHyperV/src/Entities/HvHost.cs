/*
 * Models a Hyper-V host with its hardware, OS, power and service details collected over WMI. The
 * static RetrieveProps queries CIMV2, power, registry and virtualization data for one server and
 * returns a HostProp. The constructor's updateProps copies the same fields from the HostProp that
 * PropertyRetriever.GetHostProperties returns for the host's name. It then asks the data loader
 * for the service list, which is built through LoadServices. Setting Cluster pushes the host's OS
 * version into that cluster's WinVersion, and this is skipped while OsVersion is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;
using MelneRio.DataProvider.HyperV.Inventory;
using MelneRio.DataProvider.HyperV.Performance;
using MelneRio.Enums;

namespace MelneRio.DataProvider.HyperV.Entities
{
	class HvHost : NamedMoRef, IHvHost
	{
	    /// <summary>
	    /// Mutable set of values filled by RetrieveProps; the adapter lists start empty and grow as
	    /// rows are read.
	    /// </summary>
	    public class HostProp
	    {
	        public ulong MemorySize;
	        public uint NumberOfLogicalProcessors;
	        public uint NumberOfPhysProcessors;
	        public int SocketCount;
	        public uint CpuFrequency;
            public string CpuName = string.Empty;
            /// <summary>
            /// Default used when no listener port is read. 2179 and 0x0883 are the same number,
            /// which is the value Reset restores.
            /// </summary>
            public uint TerminalPort = 2179; // 0x0883;
	        public string WinVersion = string.Empty;
	        public long FreeMemoryKb;
	        public List<string> StorageAdapters = new List<string>();
	        public List<string> NetworkAdapters = new List<string>();
	        public string ActivePowerPlan = string.Empty;
	        public bool IsRdpPrinterRedirectDisabled;

	        /// <summary>
	        /// Returns every field to its initial value so the object can be filled again; the
	        /// adapter lists are cleared in place rather than replaced.
	        /// </summary>
	        public void Reset()
	        {
	            MemorySize = 0;
	            NumberOfLogicalProcessors = 0;
	            NumberOfPhysProcessors = 0;
	            SocketCount = 0;
	            CpuFrequency = 0;
	            CpuName = string.Empty;
	            TerminalPort = 0x0883;
	            FreeMemoryKb = 0;
	            WinVersion = string.Empty;
	            StorageAdapters.Clear();
	            NetworkAdapters.Clear();
	            ActivePowerPlan = string.Empty;
	            IsRdpPrinterRedirectDisabled = false;
	        }
	    }

        private HvCluster m_Cluster;
        /// <summary>
        /// Stays 0 when GetHostProperties returns null, so TerminalPort then reads 0.
        /// </summary>
        private uint m_TerminalPort;

		public new const string MoRefType = "HvHost";
		public string ClusterNodeName { get; set; } = string.Empty;
		public long FreeMemoryKb { get; private set; }
		public string CpuName { get; private set; }
		/// <summary>
		/// These arrays and CpuName stay null when no host properties were found.
		/// </summary>
		public string[] NetworkAdapters { get; private set; }
		public string[] StorageAdapters { get; private set; }
	    public string ActivePowerPlan { get; private set; }
	    public bool IsRdpPrinterRedirectDisabled { get; private set; }
        public bool HasVms { get; set; }
		
		int IHvHost.PowerState => (int)PowerState;
		public HvHostPowerState PowerState { get; set; }
		public override string Name => m_Name;
		public long MemoryReserveMb { get; set; }

        public IMoRef Parent { get; set; }
        /// <summary>
        /// The setter also copies OsVersion into the new cluster; assigning null only clears the
        /// reference.
        /// </summary>
        public HvCluster Cluster
        {
            get { return m_Cluster; }
            set
            {
                m_Cluster = value;
                setClusterProps(m_Cluster);
            }
        }

	    public string ClusterName { get; set; }
        public string HostGroupName { get; set; }

        int IHvHost.ConnectionState => (int)ConnectionState;

        public HvConnectionState ConnectionState { get; set; } = HvConnectionState.Available;

        public string OsVersion { get; private set; } = string.Empty;

        public ulong MemorySize { get; private set; }
	    public uint NumberOfLogicalProcessors { get; private set; }
	    public uint NumberOfPhysProcessors { get; private set; }
	    public int SocketCount { get; private set; }
	    public uint CpuFrequency { get; private set; }
		public int TerminalPort => (int)m_TerminalPort;
		public bool IsMaintenanceModeEnabled { get; set; }
	    public bool HasShares { get; set; }
		public int CsvVersion => ClusterPerfManager.GetCsvVersion(this);
        /// <summary>
        /// Each read builds a new array from the loaded list, so callers cannot change the host's
        /// own list through it.
        /// </summary>
        public IHvService[] Services => m_Services.ToArray();
		public bool HasCsvDisks { get; set; } = true;

        #region IActualizable implementation
        private List<IHvService> m_Services = new List<IHvService>();
		#endregion


		private readonly string m_Name = string.Empty;

		public HvHost(Service i_Service, WmiCache i_WmiCache, string HostName, IMoRef Parent, PropertyRetriever i_PropRetriever)
		{
            m_Name = HostName;
            this.Parent = Parent;
            PowerState = HvHostPowerState.Off;

			Type = MoRefType;
			Value = m_Name;
			// Example: host "node1" with a parent whose Value is "clusterA" gets Value
			// "node1_clusterA"; without a parent it is just "node1".
			if (Parent != null)
				Value += $"_{Parent.Value}";

			//fill default values
			HasShares = false;

			// Runs after Name, Parent and Value are set, because both lookups key on Name.
			updateProps(i_Service, i_WmiCache, i_PropRetriever);
		}

	    /// <summary>
	    /// Wraps a WmiCache in a read-only field.
	    /// </summary>
	    public class RetrievePropsCtx
	    {
	        public readonly WmiCache WmiCache;

	        public RetrievePropsCtx(WmiCache i_WmiCache)
	        {
	            WmiCache = i_WmiCache;
            }
	    }

	    public static HostProp RetrieveProps(string serverName, MelneRio.DataLoader.ConnectionHolder connections, object context)
	    {
	        using (var timer = new TimerLog($"Getting static info for '{serverName}'", Log.Instance))
	        {
	            var result = new HostProp();
	            try
	            {
	                var cimv2Invoker = connections.GetInvoker(serverName, WmiNamespace.CIMV2);

	                // In WQL the doubled backslash in LIKE 'ROOT\\%' stands for one backslash.
	                // Adapters whose device ID starts with ROOT\ are therefore excluded, along
	                // with Microsoft ones, and a missing description becomes "Unknown".
	                foreach (var item in cimv2Invoker.Invoke(@"SELECT * FROM Win32_NetworkAdapter WHERE Manufacturer != 'Microsoft' AND NOT PNPDeviceID LIKE 'ROOT\\%'"))
	                {
	                    result.NetworkAdapters.Add(item["Description"]?.ToString() ?? "Unknown");
	                }

	                // Filters devices by class GUID; each matching device's Name is recorded as a
	                // storage adapter.
	                foreach (var item in cimv2Invoker.Invoke(@"SELECT * FROM Win32_PnPEntity WHERE ClassGuid='{4d36e96a-e325-11ce-bfc1-08002be10318}'"))
	                {
	                    result.StorageAdapters.Add(item["Name"]?.ToString() ?? "Unknown");
	                }

                    // Power plan failures are logged and skipped, so the remaining host data is
                    // still gathered.
                    try
                    {
                        var powerInvoker = connections.GetInvoker(serverName, WmiNamespace.Power);
                        foreach (var item in powerInvoker.Invoke("SELECT ElementName, IsActive FROM Win32_PowerPlan"))
                        {
                            // If several plans report IsActive, the last one read wins; if none
                            // does, the empty default remains.
                            if (Convert.ToBoolean(item["IsActive"]))
                            {
                                result.ActivePowerPlan = item["ElementName"]?.ToString() ?? "Unknown";
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        timer.Error(e, $"Failed to gather power plan host: {serverName}");
                    }

                    List<string> uniqueSockets = new List<string>();
	                var processors =
	                    cimv2Invoker.Invoke(
	                        "SELECT Name, NumberOfCores, MaxClockSpeed, NumberOfLogicalProcessors, SocketDesignation FROM Win32_Processor");
	                {
	                    foreach (ManagementBaseObject processor in processors)
	                    {
	                        // Frequency and name come from the first processor that supplies them,
	                        // while the counts are summed over all processors.
	                        if (result.CpuFrequency == 0)
	                        {
	                            result.CpuFrequency = (UInt32) processor["MaxClockSpeed"];
	                        }

	                        if (string.IsNullOrEmpty(result.CpuName))
	                        {
	                            result.CpuName = processor["Name"]?.ToString() ?? "Unknown";
	                        }

	                        result.NumberOfLogicalProcessors += (UInt32)processor["NumberOfLogicalProcessors"];
	                        result.NumberOfPhysProcessors += (UInt32) processor["NumberOfCores"];

	                        // Example: two processors with 8 cores and 16 logical processors each,
	                        // designated "CPU0" and "CPU1", give 16 cores, 32 logical processors
	                        // and SocketCount 2. Two rows with the same designation count as one
	                        // socket.
	                        var socket = processor["SocketDesignation"];
	                        if (socket != null)
	                        {
	                            var tmpSocket = socket.ToString();
	                            if (!uniqueSockets.Contains(tmpSocket))
	                            {
	                                uniqueSockets.Add(tmpSocket);
	                            }
	                        }
	                    }
	                }

	                result.SocketCount = uniqueSockets.Count;

	                var computerSystem =
	                    cimv2Invoker.InvokeFirst("SELECT TotalPhysicalMemory FROM Win32_ComputerSystem");
	                {
	                    // These casts unbox directly, so a missing value or one of a different
	                    // type throws and fails the whole call.
	                    result.MemorySize = (ulong)computerSystem["TotalPhysicalMemory"];
	                }

	                var os = cimv2Invoker.InvokeFirst("SELECT Version, FreePhysicalMemory FROM Win32_OperatingSystem");
	                {
	                    result.WinVersion = (string)os["Version"];
	                    // FreePhysicalMemory arrives as ulong and is narrowed to long.
	                    result.FreeMemoryKb = (long)(ulong) os["FreePhysicalMemory"];
	                }

	                var vInvoker = connections.GetVirtualizationInvoker(serverName);
	                // The non-V2 branch reads ListenerPort from the service itself. The V2 branch
	                // reads it from related setting data, where the last related object wins and
	                // none keeps 2179.
	                if (!vInvoker.IsV2)
	                {
		                var settings = vInvoker.InvokeFirst("SELECT ListenerPort FROM Msvm_TerminalService");
		                result.TerminalPort = (uint)settings["ListenerPort"];
	                }
	                else
	                {
		                var terminalService = vInvoker.InvokeFirst("SELECT * FROM Msvm_TerminalService");
		                foreach (ManagementObject settings in terminalService.GetRelated("Msvm_TerminalServiceSettingData"))
			                result.TerminalPort = (uint)settings["ListenerPort"];
	                }

	                // Registry failures inside this helper become false rather than an exception.
	                result.IsRdpPrinterRedirectDisabled = GetIsRdpPrinterRedirectDisabled(cimv2Invoker);
                }
	            catch(Exception e)
	            {
		            timer.Error(e, $"Failed to gather static info for host: {serverName}");
		            // Rethrows after logging, so a failure outside the power plan and registry
		            // reads gives the caller no partial HostProp.
		            throw;
	            }
	            return result;
	        }
	    }

	    /// <summary>
	    /// Reads the fDisableCpm DWORD under the Terminal Services policy key through
	    /// StdRegProv.GetDWORDValue and returns true only for a nonzero value. A missing value
	    /// gives a null uValue, which Convert.ToUInt32 turns into 0, so false; any exception is
	    /// logged and also gives false.
	    /// </summary>
	    private static bool GetIsRdpPrinterRedirectDisabled(WMIInvoker i_cimv2Invoker)
	    {
	        uint isRdpPrinterRedirectDisabled = 0;
	        try
	        {

	            using (var stdRegProv = i_cimv2Invoker.GetClass("StdRegProv"))
	            {

	                var inParams = stdRegProv.GetMethodParameters("GetDWORDValue");
	                inParams["sSubKeyName"] = @"Software\Policies\Microsoft\Windows NT\Terminal Services";
	                inParams["sValueName"] = "fDisableCpm";

	                object result =
	                    stdRegProv.InvokeMethod("GetDWORDValue", inParams, null)["uValue"];
	                isRdpPrinterRedirectDisabled = Convert.ToUInt32(result);

	            }
	        }
	        catch (Exception e)
	        {
	            Log.Instance.Error(e, $"Failed to invoke GetDWORDValue of StdRegProv");
	        }

	        return isRdpPrinterRedirectDisabled != 0;
	    }

        private void updateProps(Service i_Service, WmiCache i_WmiCache, PropertyRetriever i_PropRetriever)
		{
            // Set to -1 on each construction; nothing here changes it afterwards.
            MemoryReserveMb = -1;

            var hostProps = i_PropRetriever.GetHostProperties(Name, i_WmiCache, false);
            // With null host properties every hardware field keeps its default: numbers 0, CpuName
            // and the adapter arrays null, OsVersion empty.
            if (hostProps != null)
            {
                MemorySize = hostProps.MemorySize;
                NumberOfLogicalProcessors = hostProps.NumberOfLogicalProcessors;
                NumberOfPhysProcessors = hostProps.NumberOfPhysProcessors;
                CpuFrequency = hostProps.CpuFrequency;
                CpuName = hostProps.CpuName;

                m_TerminalPort = hostProps.TerminalPort;
                SocketCount = hostProps.SocketCount;
                OsVersion = hostProps.WinVersion;
	            FreeMemoryKb = hostProps.FreeMemoryKb;
	            // Copies the lists into arrays, so later changes to the HostProp lists do not
	            // reach this host.
	            NetworkAdapters = hostProps.NetworkAdapters.ToArray();
	            StorageAdapters = hostProps.StorageAdapters.ToArray();
                ActivePowerPlan = hostProps.ActivePowerPlan;
	            IsRdpPrinterRedirectDisabled = hostProps.IsRdpPrinterRedirectDisabled;
            }

            // Services are stored per host name under the "services" property.
            var propId = new DataLoader.DataLoader.PropertyId(
                Name,
                string.Empty,
                "services");
            // The cast needs the loader to hold a List<IHvService> for this id; the delegate logs
            // and returns null when loading fails.
            var loadedServices =
                (List<IHvService>)i_Service.DataLoader.TryLoadNoWait(propId, Service.WmiPropDefaultUpdateInterval, () =>
                {
                    using (new TimerLog($"Loading property {propId}", Log.Instance))
                    {
                        try
                        {
                            return LoadServices(i_Service.Connections);
                        }
                        catch (Exception e)
                        {
                            Log.Instance.Error(e, "Failed to load services for " + i_Service.Host);
                            return null;
                        }
                    }
                });

            // A null result, including the delegate's null after an error, leaves an empty service
            // list rather than null.
            m_Services = loadedServices ?? new List<IHvService>();
        }

        private List<IHvService> LoadServices(ConnectionHolder connectionHolder)
        {
            List<IHvService> services = new List<IHvService>();
            // A failing query throws to the delegate in updateProps, while a row that
            // HvService.Parse rejects is logged and skipped.
            using (var results = connectionHolder.GetInvoker(Name, WmiNamespace.CIMV2).Invoke(@"SELECT * FROM  WIN32_Service"))
            {
                foreach (ManagementObject result in results)
                {
                    try
                    {
                        HvService hvService = HvService.Parse(result);
                        services.Add(hvService);
                    }
                    catch (Exception e)
                    {
                        Log.Instance.Error(e, "Failed to parse HvService");
                    }
                }

                return services;
            }
        }

        private void setClusterProps(HvCluster i_Cluster)
		{
			// An empty OsVersion leaves the cluster's WinVersion as it was; otherwise the most
			// recently assigned host overwrites it.
			if (i_Cluster != null && !string.IsNullOrEmpty(OsVersion))
				i_Cluster.WinVersion = OsVersion;
		}
	}
}
