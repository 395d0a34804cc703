/*
 * Serves as the Hyper-V entity manager: it holds settings that it forwards to the inventory
 * builder, the VHD path finder, the connection pool and the property retriever, builds and caches
 * the entity inventory, and keeps an exclusion set and an address-to-entity map. It also issues VM
 * power changes and snapshot removal over WMI. Both of those share one lookup pattern: try each
 * cluster node of the service host, or only the host itself when the cluster query throws, then
 * send the request through an invoker bound to the server that reported the object. The builder,
 * the property retriever and the service reference are all set in the constructor, so every
 * forwarding setter depends on it having run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management;
using System.Management.Automation;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.Enums;
using MelneRio.DataProvider.HyperV.Entities;
using System.Collections.Concurrent;

namespace MelneRio.DataProvider.HyperV.Inventory
{
    class EntityManager : IEntityManagerHyperV
    {
        private InventoryBuilder m_InventoryBuilder;
        /// <summary>
        /// Load timeout in milliseconds passed to InventoryBuilder.Build; -1 stands for any
        /// negative setting.
        /// </summary>
        private int m_LoadTimeoutMsec = -1;
        /// <summary>
        /// Property refresh interval in seconds; only the PropUpdateInterval setter changes it.
        /// </summary>
        private int m_PropUpdateInterval = 7200;
        /// <summary>
        /// Entities reported by IsExcluded; equality comes from the MoRef comparer, so entries
        /// equal under that comparer collapse to one.
        /// </summary>
        private HashSet<IMoRef> m_Excludes = new HashSet<IMoRef>(MoRefEqualityComparer.Instance);
        /// <summary>
        /// Address keys compare ignoring case, so 'HOST1' and 'host1' share one entry; the
        /// dictionary allows concurrent reads and writes.
        /// </summary>
        private ConcurrentDictionary<string, IMoRef> m_NetAddress2Entity = new ConcurrentDictionary<string, IMoRef>(StringComparer.OrdinalIgnoreCase);
        private Service m_Service;

        public nint StopCollectHandle
        {
            set
            {
                m_InventoryBuilder.StopCollectHandle = value;
            }
        }

        public int VhdMinUpdateInterval
        {
            set
            {
                // Zero or negative seconds are ignored, leaving the path finder's current interval
                // in place.
                if (value > 0)
                {
                    m_Service.VhdPathFinder.MinUpdateInterval = TimeSpan.FromSeconds(value);
                }
            }
        }

        public bool UseRawHostNamesFromCluster { get; set; }

        public int CachedEntitiesLifetime
        {
            set
            {
                // As with VhdMinUpdateInterval, only positive seconds replace the builder's
                // lifetime.
                if (value > 0)
                {
                    m_InventoryBuilder.CachedEntitiesLifetime = TimeSpan.FromSeconds(value);
                }
            }
        }

        public bool IsUpdateVhdPeriodically
        {
            set
            {
                m_Service.VhdPathFinder.IsUpdateVhdPeriodically = value;
            }
        }

        public bool IsCheckShareHa
        {
            set
            {
                m_Service.VhdPathFinder.IsCheckShareHa = value;
            }
        }

        public bool IsRememberUnreachableHosts
        {
            set
            {
                m_Service.Connections.IsRememberUnreachableHosts = value;
            }
        }

        public int PropUpdateInterval
        {
            get
            {
                return m_PropUpdateInterval;
            }
            set
            {
                // Keeps the retriever's TTL and the getter's value in step; the getter returns
                // 7200 until this setter first runs.
                PropRetriever.Ttl = TimeSpan.FromSeconds(value);
                m_PropUpdateInterval = value;
            }
        }

        public int LoadTimeoutSec
        {
            set
            {
                // Seconds become milliseconds, e.g. 30 gives 30000; a negative result is
                // normalised to -1, while 0 stays 0.
                m_LoadTimeoutMsec = value * 1000;
                if (m_LoadTimeoutMsec < 0)
                {
                    m_LoadTimeoutMsec = -1;
                }
            }
        }

        public bool IsUpdateUnreachableHosts
        {
            set
            {
                m_InventoryBuilder.IsUpdateUnreachableHosts = value;
            }
        }

        /// <summary>
        /// Result of the last LoadEntities call; null before the first one.
        /// </summary>
        internal IMoRef[] Entities
        {
            get;
            private set;
        }

        /// <summary>
        /// Shares from the last successful SCVMM query; a failed query leaves the previous value,
        /// null if there was none.
        /// </summary>
        internal Collection<PSObject> ScvmmShares
        {
            get; 
            private set;
        }

        public PropertyRetriever PropRetriever
        {
            get;
        }

        public EntityManager(Service i_Service, HostTypes i_Type)
        {
            m_InventoryBuilder = new InventoryBuilder(i_Service, i_Type);
            PropRetriever = new PropertyRetriever(i_Service.DataLoader, i_Service.Connections);
            m_Service = i_Service;
            this.UseRawHostNamesFromCluster = false;
        }

        public void AddNetAddr2EntityMapping(string i_Addr, IMoRef i_Entity)
        {
            // Indexer assignment adds or overwrites, so registering an address again moves it to
            // the new entity.
            m_NetAddress2Entity[i_Addr] = i_Entity;
        }

        public IMoRef[] LoadEntities(nint i_CancelEventHandle)
        {
            // SCVMM shares are fetched first and only when an SCVMM server is configured; an error
            // is logged and inventory building still goes ahead.
            if (m_Service.SCVMMServer != null)
            {
                try
                {
                    this.ScvmmShares = m_Service.SCVMMServer.GetShares();
                }
                catch(Exception e)
                {
                    Log.Instance.Error(e, "Unable to load SCVMM shares");
                }
            }
            // The array is stored in Entities as well as returned, so later readers see the same
            // snapshot.
            this.Entities = m_InventoryBuilder.Build(m_LoadTimeoutMsec).ToArray();
            return this.Entities;
        }

        public IMoRef FindEntityByNetAddress(string i_Address)
        {
            IMoRef entity;
            // TryGetValue leaves entity null for an address that was never mapped, so callers get
            // null rather than an exception.
            m_NetAddress2Entity.TryGetValue(i_Address, out entity);
            return entity;
        }

        public IVmMksTicket LoadVmMksTicket(IMoRef i_Moref)
        {
            throw new System.NotSupportedException();
        }

        public IEntityIncUpdater CreateIncremetalUpdater()
        {
            // Returns null, so callers get no incremental updater from this manager.
            return null;
        }

        /// <summary>
        /// Finds a VM on one host by comparing its WMI Name with the moref, ignoring case; a
        /// failure to query the host gives null, the same result as no match.
        /// </summary>
        private ManagementBaseObject selectVirtualMachine(string host, string moref)
        {
            IEnumerable<ManagementObject> vms = null;
            try
            {
                vms = InventoryHelper.GetHostComputers(host, m_Service.Connections, (WmiCache)null);
            }
            catch (Exception)
            {
                return null;
            }
            foreach (var vm in vms)
            {
                if (string.Equals(moref, (string)vm["Name"], StringComparison.OrdinalIgnoreCase))
                {
                    return vm;
                }
            }
            return null;
        }

        /// <summary>
        /// Snapshot counterpart of selectVirtualMachine, matching the moref against InstanceID
        /// instead of Name.
        /// </summary>
        private ManagementBaseObject selectVmSnapshot(string host, string moref)
        {
            IEnumerable<ManagementObject> snapshots = null;


            try
            {
                snapshots = InventoryHelper.GetHostSnapshots(host, m_Service.Connections, null);
            }
            catch (Exception)
            {
                return null;
            }

            foreach (var snapshot in snapshots)
            {
                if (string.Equals(moref, (string)snapshot["InstanceID"], StringComparison.OrdinalIgnoreCase))
                {
                    return snapshot;
                }
            }
            return null;
        }

        private ITask VmChangePowerState(string i_Moref, VmPowerManagementPurpose i_State)
        {
            ManagementObjectCollection nodes = null;
            ManagementBaseObject vm = null;

            try
            {
                // If the cluster-node query throws, only the service host is searched. If it
                // succeeds, the catch never runs and vm stays null, so the node loop below does
                // the search.
                nodes = InventoryHelper.GetClusterNodes(m_Service.Host, m_Service.Connections);
            }
            catch (Exception)
            {
                vm = selectVirtualMachine(m_Service.Host, i_Moref);
            }         

            if(vm == null && nodes != null)
            {
                // Nodes are tried in enumeration order, and the first VM found wins.
                foreach (ManagementBaseObject node in nodes)
                {
                    vm = selectVirtualMachine((string)node["Name"], i_Moref);
                    if (vm != null)
                    {
                        break;
                    }
                }

            }

            // Also reached when the cluster query succeeded but no node holds the VM.
            if (vm == null)
            {
                throw new Exception("The virtual machine '" + i_Moref + "' cannot be found.");
            }

            // __SERVER is the WMI system property naming the machine that returned the object, so
            // the request goes to the node that holds the VM rather than to the service host.
            WMIInvoker serverProxy = m_Service.Connections.GetVirtualizationInvoker((string)vm["__SERVER"]);

            HvVirtualMachine tmp = new HvVirtualMachine();
            // The result of RequestStateChange is handed back to the caller wrapped as a task.
            return new VmManagementTask( tmp.RequestStateChange((ManagementObject)vm, i_State, serverProxy));
        }

        public ITask VmPowerOn(string i_Moref)
        {
            return VmChangePowerState(i_Moref, VmPowerManagementPurpose.Start);
        }

        public ITask VmPowerOff(string i_Moref)
        {
            return VmChangePowerState(i_Moref, VmPowerManagementPurpose.PowerOff);
        }

        public ITask VmReset(string i_Moref)
        {
            return VmChangePowerState(i_Moref, VmPowerManagementPurpose.Reset);
        }

        public void VmReboot(string i_Moref)
        {
           throw new System.NotImplementedException("Reboot functionality is not available for Hyper-V VMs");
        }

        public ITask VmDisableNetwork(string vmMoref)
        {
            throw new System.NotImplementedException();
        }

        public ITask VmSwitchNetwork(string vmMoref, string networkMoref, string networkName)
        {
            throw new System.NotImplementedException();
        }

        public void VmShutdownGuest(string i_Moref)
        {
            // Uses the same state-change path as the other power calls, but the resulting task is
            // not returned.
            VmChangePowerState(i_Moref, VmPowerManagementPurpose.Shutdown);
        }

        public ITask VmSuspend(string i_Moref)
        {
            return VmChangePowerState(i_Moref, VmPowerManagementPurpose.Suspended);
        }

        public ITask VmSnapshotRemove(string i_SnapshotMoref, bool i_RemoveChildren)
        {
            ManagementObjectCollection nodes = null;
            ManagementBaseObject snapshot = null;

            try
            {
                nodes = InventoryHelper.GetClusterNodes(m_Service.Host, m_Service.Connections);
            }
            catch (Exception)
            {
                snapshot = selectVmSnapshot(m_Service.Host, i_SnapshotMoref);
            }

            if (snapshot == null && nodes != null)
            {
                foreach (ManagementBaseObject node in nodes)
                {
                    snapshot = selectVmSnapshot((string)node["Name"], i_SnapshotMoref);
                    if (snapshot != null)
                    {
                        break;
                    }
                }

            }

            if (snapshot == null)
            {
                throw new Exception("The VM snapshot '" + i_SnapshotMoref + "' cannot be found.");
            }

            // As with power changes, the removal runs on the server that reported the snapshot.
            WMIInvoker serverProxy = m_Service.Connections.GetVirtualizationInvoker((string)snapshot["__SERVER"]);

            return new VmManagementTask(HvVmSnapshot.RemoveSnapshot((ManagementObject)snapshot, i_RemoveChildren, serverProxy));
        }

        public bool HasRemoteConnection(string i_Moref)
        {
            // Unlike the power calls, only the service host is searched, so a VM on another
            // cluster node gives false.
            ManagementObject vm = (ManagementObject)selectVirtualMachine(m_Service.Host, i_Moref);
            if (vm == null)
            {
                return false;
            }

            // A VM with at least one related Msvm_SystemTerminalConnection object counts as having
            // a remote connection.
            var res = vm.GetRelationships("Msvm_SystemTerminalConnection");

            return res != null && res.Count > 0;
        }

        public void SetExcludes(IMoRef[] i_Excludes)
        {
            // The set is replaced, not merged; a null argument just leaves it empty.
            m_Excludes.Clear();
            if (i_Excludes != null)
            {
                m_Excludes.UnionWith(i_Excludes);
            }
        }

        public bool IsExcluded(IMoRef i_Entity)
        {
            return m_Excludes.Contains(i_Entity);
        }
    }
}
