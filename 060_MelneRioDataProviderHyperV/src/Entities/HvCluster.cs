/*
 * Models a failover cluster and links Hyper-V VMs to the cluster resources that host them.
 * MapClusterVms asks GetClusterVms for a map from uppercase VM GUID to cluster resource name.
 * GetClusterVms fills that map once per instance through LoadClusterVms, under a lock, and reuses
 * it on later calls. Each VM found in the map gets a Cluster reference and its resource name, and
 * VMs missing from it are left untouched. A failure while mapping drops the server's invoker from
 * the connection holder and is logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Management;
using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;
using MelneRio.DataProvider.HyperV.Performance;
using MelneRio.Enums;

namespace MelneRio.DataProvider.HyperV.Entities
{
	class HvCluster : NamedMoRef, IHvCluster
	{
	    public class ClusterVmProp
	    {
	        public string ClusterResourceName = string.Empty;
	    }

		public new const string MoRefType = "HvCluster";

	    /// <summary>
	    /// Cache keyed by uppercase VM GUID. It stays null until the first successful load, so a
	    /// load that throws is tried again on the next call.
	    /// </summary>
	    private Dictionary<string, ClusterVmProp> _clusterVms;
	    public override string Name { get; }

		public HvConnectionState ConnectionState { get; set; } = HvConnectionState.Available;

	    public IMoRef Parent { get; set; }

	    public bool HasShares { get; set; }
	    public string HostGroupName { get; set; }

	    public string OsCaption { get; }
	    public string OsVersion { get; }
	    /// <summary>
	    /// Computed by ClusterPerfManager on every read rather than stored.
	    /// </summary>
	    public int CsvVersion => ClusterPerfManager.GetCsvVersion(this);

		public HvCluster(string name, string osCaption, string osVersion)
		{
			Type = MoRefType;
			Value = name;
		    Name = name;

			OsCaption = osCaption;
			OsVersion = osVersion;
		}

		/// <summary>
		/// The interface views expose the enum states as their integer values.
		/// </summary>
		int IHvCluster.ReserveState => (int)ReserveState;
		public HvClusterReserveState ReserveState { get; set; }

		int IHvCluster.ConnectionState => (int)ConnectionState;

		#region IActualizable implementation

		public string WinVersion { get; set; }
        #endregion

        private readonly object _clusterVmsLock = new object();

        public void MapClusterVms(IEnumerable<HvVirtualMachine> vms, WMIInvoker invoker, ConnectionHolder connections)
	    {
	        try
	        {
                // Keys are uppercase and the dictionary uses the default case-sensitive comparer,
                // so vm.Guid matches only when it is uppercase too.
                var clusterVms = GetClusterVms(invoker);

	            foreach (HvVirtualMachine vm in vms)
	            {
	                ClusterVmProp prop;
	                if (!clusterVms.TryGetValue(vm.Guid, out prop))
                    {
                        continue;
	                }

	                // A cluster already set on the VM's host takes precedence; this cluster is the
	                // fallback when the host is not an HvHost or has no cluster.
	                var parentHost = vm.Host as HvHost;
	                if (parentHost != null && parentHost.Cluster != null)
	                {
	                    vm.Cluster = parentHost.Cluster;
	                }
	                else
	                {
	                    vm.Cluster = this; 
	                }

	                vm.ClusterResName = prop.ClusterResourceName;
                }
	        }
	        catch (Exception ex)
	        {
	            // The invoker is removed before logging; VMs handled before the exception keep the
	            // cluster values already assigned to them.
	            connections.RemoveInvoker(invoker.ServerName);
	            Log.Instance.Error(ex, $"Failed to map cluster VMs for '{invoker.ServerName}'");
	        }
	    }

	    private Dictionary<string, ClusterVmProp> GetClusterVms(WMIInvoker invoker)
	    {
	        lock (_clusterVmsLock)
	        {
	            // The null check and the assignment share one lock, so concurrent callers never
	            // run two loads at the same time.
	            if (_clusterVms == null)
	            {
	                 _clusterVms = LoadClusterVms(invoker);
	            }

	            return _clusterVms;
	        }
	    }

	    private Dictionary<string, ClusterVmProp> LoadClusterVms(WMIInvoker invoker)
	    {
	        using (new TimerLog($"Loading '{Name}' cluster VMs", Log.Instance))
	        {
	            var propsByGuid = new Dictionary<string, ClusterVmProp>();
	            using (var clusterResources = invoker.Invoke("SELECT PrivateProperties, Name FROM MSCluster_Resource Where Type = 'Virtual Machine'"))
	            {
	                foreach (var clusterResource in clusterResources)
	                {
	                    try
	                    {
	                        var privateProps =
	                            ((clusterResource["PrivateProperties"]) as ManagementBaseObject);
	                        // Resources without a PrivateProperties object or without a VmID
	                        // string are skipped.
	                        if (privateProps == null)
	                        {
	                            continue;
	                        }

	                        // Uppercasing normalises the GUID for the lookup in MapClusterVms.
	                        var vmGuid = (privateProps["VmID"] as string)?.ToUpper();
	                        if (vmGuid == null)
	                        {
	                            continue;
	                        }

	                        var prop = new ClusterVmProp();

	                        prop.ClusterResourceName = clusterResource["Name"].ToString();

	                        // Because the indexer assigns, a repeated VmID keeps the last resource
	                        // name read.
	                        propsByGuid[vmGuid] = prop;
	                    }
	                    finally
	                    {
	                        // Each row is disposed even when skipped by continue or when reading
	                        // Name throws; such an exception still escapes and ends the load.
	                        clusterResource.Dispose();
	                    }
	                }

	                return propsByGuid;
	            }
	        }
	    }
	}
}
