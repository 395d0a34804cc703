/*
 * Collects a Hyper-V inventory for one endpoint, which can be a standalone host, a failover
 * cluster or an SCVMM server. The WMI work runs on a worker thread, and Build waits for it with a
 * timeout and an optional external stop handle. The worker fills a shared entity set and stores
 * any exception so Build can rethrow it on the caller's thread. It signals a done event when it
 * ends, whether or not it succeeded. Cluster collection uses one thread per node and then appends
 * cluster shared volumes, while host collection gathers VMs, physical disks and virtual switches.
 * InventoryHelper holds the stateless WMI gathering routines, most of which log failures and then
 * either rethrow or return what they collected so far.
 */
#pragma warning disable CA1416

using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.HyperV.Entities;
using MelneRio.DataProvider.HyperV.Performance;
using MelneRio.Enums;

namespace MelneRio.DataProvider.HyperV.Inventory
{
    /// <summary>
    /// This class collects inventory data from specified services.
    /// </summary>
    internal class InventoryBuilder
    {
        /// <summary>
        /// This one value is both the grace period for joining an interrupted worker and the pause
        /// between cluster-node retry attempts.
        /// </summary>
        private const int m_AbortedThreadJoinTimeout = /*60 sec*/ 60000;
        /// <summary>
        /// When true, which is the default, initSession clears the connection holder's list of
        /// unreachable hosts before each new collection.
        /// </summary>
        public bool IsUpdateUnreachableHosts { set => m_IsUpdateUnreachableHosts = value; }
        /// <summary>
        /// Wraps a raw OS wait handle from the caller with ownsHandle false, so this class never
        /// closes it. When it is set, Build waits on it together with the worker's done event
        /// instead of a plain Join.
        /// </summary>
        public nint StopCollectHandle { set => m_StopCollectHandle = new SafeWaitHandle(value, ownsHandle: false); }
        /// <summary>
        /// TimeSpan.MinValue turns caching off. Any other value is how long after a successful
        /// collection Build returns the previous set without querying WMI.
        /// </summary>
        public TimeSpan CachedEntitiesLifetime { get; set; } = TimeSpan.MinValue;

        /// <summary>
        /// The worker thread writes this result set and Build returns it. Entities the comparer
        /// treats as equal are stored once, which is what the duplicate count in buildImpl
        /// measures. The same instance is returned every time and is cleared by the next uncached
        /// Build.
        /// </summary>
        private HashSet<IMoRef> m_Entities = new HashSet<IMoRef>(MoRefEqualityComparer.Instance);
        private HostTypes m_HostType;
        private Service m_Service;
        /// <summary>
        /// The worker sets this when collection fails, and Build rethrows it after the worker ends.
        /// initSession clears it.
        /// </summary>
        private Exception m_BuildException;
        /// <summary>
        /// UTC time of the last successful collection. DateTime.MinValue means no collection counts
        /// for caching.
        /// </summary>
        private DateTime m_LastCollectionTime = DateTime.MinValue;
        /// <summary>
        /// The worker sets this manual-reset event in its finally block, so it fires on success and
        /// failure alike. initSession resets it before each run.
        /// </summary>
        private ManualResetEvent m_WorkerDoneEvent = new ManualResetEvent(initialState: false);
        private SafeWaitHandle m_StopCollectHandle = null;
        private bool m_IsUpdateUnreachableHosts = true;

        /// <summary>
        /// Initializes new instance of <see cref="InventoryBuilder"/> class.
        /// </summary>
        /// <param name="i_Service">Parent HyperV's ManagementService instance.</param>
        /// <param name="i_HostType">Type of data provider.</param>
        public InventoryBuilder(Service i_Service, HostTypes i_HostType)
        {
            m_HostType = i_HostType;
            m_Service = i_Service;
        }

        /// <summary>
        /// Gets HyperV items' inventory.
        /// </summary>
        /// <param name="i_LoadTimeoutMsec">Amount of time of waiting while inventory entities are loading.</param>
        /// <returns>Set with entities.</returns>
        public HashSet<IMoRef> Build(int i_LoadTimeoutMsec)
        {
            Log.Instance.Info($"Building {m_Service.About.HostType} inventory for {m_Service.Host}");

            // A non-null result means the cache is still fresh, and no thread is started and no
            // state is reset.
            var cachedEntities = getCachedEntities();

            if (cachedEntities != null)
            {
                Log.Instance.Info("Returning cached entities for " + m_Service.Host);
                return cachedEntities;
            }

            // initSession has to run before the worker starts, because the worker adds into
            // m_Entities and sets m_WorkerDoneEvent, which initSession clears and resets.
            initSession();

            var worker = new Thread(buildImpl);
            worker.Start();
            if (m_StopCollectHandle == null)
            {
                // Interrupt only takes effect once the worker blocks in a wait, sleep or join. The
                // following Join is therefore bounded by 60 s, and the timeout exception is thrown
                // whether or not the worker has ended by then.
                if (!worker.Join(i_LoadTimeoutMsec))
                {
                    worker.Interrupt();
                    worker.Join(m_AbortedThreadJoinTimeout);
                    throw new Exception("Timeout has reached while getting inventory data.");
                }
            }
            else
            {
                // This EventWaitHandle only lets the caller's handle take part in WaitAny. Its own
                // event is replaced by the unowned handle set through StopCollectHandle.
                var stopHandle = new EventWaitHandle(initialState: false, EventResetMode.ManualReset);
                stopHandle.SafeWaitHandle = m_StopCollectHandle;

                var signaledIdx = -1;
                try
                {
                    // WaitAny returns 0 when the stop handle is signaled first, 1 when the worker
                    // finishes, or WaitHandle.WaitTimeout after i_LoadTimeoutMsec. For example, a
                    // worker done at 4 s with a 30 s timeout gives 1, and control falls through to
                    // the exception check.
                    signaledIdx = WaitHandle.WaitAny(new WaitHandle[] { stopHandle, m_WorkerDoneEvent }, i_LoadTimeoutMsec);
                }
                catch
                {
                    // If WaitAny itself throws, the worker is interrupted and joined. signaledIdx
                    // stays -1, so neither branch below runs and control goes on to the exception
                    // check and return.
                    worker.Interrupt();
                    worker.Join(m_AbortedThreadJoinTimeout);
                }

                // A stop request does not throw once the worker has ended; Build then returns the
                // entities gathered so far, which may be a partial set.
                if (signaledIdx == 0)
                {
                    Log.Instance.Info("Abort signal has been received. Exit worker threads.");
                    worker.Interrupt();
                    if (!worker.Join(m_AbortedThreadJoinTimeout))
                        throw new Exception("Worker thread did not stop after the abort signal.");
                }
                else if (signaledIdx == WaitHandle.WaitTimeout)
                {
                    worker.Interrupt();
                    worker.Join(m_AbortedThreadJoinTimeout);
                    throw new Exception("Timeout has reached while getting inventory data.");
                }
            }

            // An exception recorded by the worker is rethrown here on the caller's thread,
            // including one caused by an interrupt after a stop request.
            if (m_BuildException != null)
            {
                throw m_BuildException;
            }

            return m_Entities;
        }

        /// <summary>
        /// Clearing m_Entities matters because the duplicate count in buildImpl assumes the set
        /// starts empty.
        /// </summary>
        private void initSession()
        {
            m_Entities.Clear();
            m_BuildException = null;
            m_WorkerDoneEvent.Reset();

            if (m_IsUpdateUnreachableHosts)
            {
                m_Service.Connections.ClearUnreachableHosts();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Exceptions from the type-specific builders are logged through
        /// the timer and stored in m_BuildException. Failures in datastore mapping and guest info
        /// are swallowed so the inventory is still returned. In every case the done event is set in
        /// finally.
        /// </summary>
        private void buildImpl()
        {
            // One WmiCache is created per run and passed to every builder and helper. Queries
            // within a run share it, and nothing in it carries over to the next run.
            WmiCache wmiCache = new WmiCache(Log.Instance);

            List<IMoRef> newItems = null;

            try
            {
                DataLoader.Utility.SetThreadName("infr_" + m_Service.Host);

                // Timing should be started before checking "inventory" related caches.
                using (var timer = new TimerLog($"Building inventory for '{m_Service.Host}'", Log.Instance))
                {
                    // VS cache must be cleaned before each inventory collect session.
                    m_Service.VmPropHolder.ResetCache(m_Service.Host);

                    try
                    {
                        // HyperV_Host builds a single host, HyperV_Cluster builds the cluster with
                        // its nodes and CSVs, and HyperV_SCVMM is handed to ScVmmInventoryBuilder.
                        // Any other HostTypes value throws, and the exception ends up in
                        // m_BuildException.
                        switch (m_HostType)
                        {
                            case HostTypes.HyperV_Host:
                                newItems = buildHostInventory(m_Service.Host,wmiCache);
                                break;

                            case HostTypes.HyperV_Cluster:
                                newItems = buildClusterInventory(wmiCache);
                                break;

                            case HostTypes.HyperV_SCVMM:
                                newItems = new ScVmmInventoryBuilder(m_Service, wmiCache).BuildInventory();
                                break;

                            default:
                                throw new InvalidOperationException($"Invalid host type {m_HostType}");
                        }
                    }
                    catch (Exception e)
                    {
                        timer.Error(e, "Failed to update inventory for " + m_Service.Host + ".");
                        throw;
                    }

                    foreach (var newItem in newItems)
                    {
                        // Each HvCsvDisk gets its Version from ClusterPerfManager, based on its
                        // parent, before it is stored.
                        if (newItem.Type == nameof(HvCsvDisk))
                        {
                            var csvItem = (HvCsvDisk)newItem;
                            csvItem.Version = ClusterPerfManager.GetCsvVersion(csvItem.Parent);
                        }
                        m_Entities.Add(newItem);
                    }

                    // m_Entities was emptied in initSession, so the difference is how many items
                    // the comparer folded together. For example, 12 items returned with 10
                    // distinct gives a warning about 2.
                    int duplicateCount = newItems.Count - m_Entities.Count;
                    if(duplicateCount > 0)
                        Log.Instance.Warning($"Found {duplicateCount} duplicate entities in '{m_Service.Host}'.");

                    try
                    {
                        // Datastore mapping runs only after m_Entities is complete, because it
                        // receives the whole set. Any failure here is ignored.
                        var entityMgr = m_Service.EntityManager as EntityManager;
                        m_Service.VhdPathFinder.MapVmsToDatastores(entityMgr.PropRetriever, wmiCache, m_Entities, m_Service.Connections, entityMgr.PropUpdateInterval);
                    }
                    catch { }

                    try
                    {
                        // Get VM guest info
                        if (m_Service.ScalabilityMode != ScalabilityMode.OnlyInfrastructureWithoutVmGuestInfo)
                        {
                            // Guest info is skipped entirely in
                            // OnlyInfrastructureWithoutVmGuestInfo mode. Otherwise each VM is
                            // updated in its own try, so one failing VM does not stop the rest.
                            foreach (var item in m_Entities)
                            {
                                try
                                {
                                    if (item is HvVirtualMachine virtualMachine)
                                        virtualMachine.UpdateGuestInfo(m_Service);
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }

                    // This is set only at the end of a successful run, and it is the timestamp
                    // getCachedEntities compares against.
                    m_LastCollectionTime = DateTime.UtcNow;
                }
            }
            catch (Exception ex)
            {
                m_BuildException = ex;
            }
            finally
            {
                m_WorkerDoneEvent.Set();
            }
        }

        /// <summary>
        /// Returns m_Entities only when three conditions hold: caching is enabled, a successful
        /// collection has been recorded, and less than CachedEntitiesLifetime has passed since
        /// then. For example, with a 5 min lifetime, a success 3 min ago returns the cached set,
        /// while one 6 min ago returns null and starts a new collection.
        /// </summary>
        private HashSet<IMoRef> getCachedEntities()
        {
            if ((CachedEntitiesLifetime != TimeSpan.MinValue)
                && (m_LastCollectionTime != DateTime.MinValue)
                && (DateTime.UtcNow - m_LastCollectionTime) < CachedEntitiesLifetime)
            {
                return m_Entities;
            }

            // The time is cleared when a collection starts and recorded only when it succeeds, so a
            // failed run starts no cache window.
            m_LastCollectionTime = DateTime.MinValue;

            // Getting inventory from sources.
            return null;
        }

        /// <summary>
        /// Maps a cluster node's PowerState value. 1–2 give Normal, 3, 4 and 7–9 give Suspend, 6
        /// gives Shutdown, and 5 or any value outside 1–9 gives Off.
        /// </summary>
        private HvHostPowerState mapWmiPowerState(int i_WmiValue)
        {
            switch (i_WmiValue)
            {
                case 1:
                case 2:
                    return HvHostPowerState.Normal;

                case 3:
                case 4:
                case 7:
                case 8:
                case 9:
                    return HvHostPowerState.Suspend;

                case 5:
                    return HvHostPowerState.Off;

                case 6:
                    return HvHostPowerState.Shutdown;

                default:
                    return HvHostPowerState.Off;
            }
        }

        /// <summary>
        /// Creates the cluster entity first and then collects the usable nodes. It starts one
        /// thread per node to build that host and its VMs, joins them all with no timeout, and
        /// finally appends the cluster shared volumes. The domain name and the OS caption and
        /// version come from the CIMV2 namespace on the cluster name.
        /// </summary>
        private List<IMoRef> buildClusterInventory(WmiCache i_WmiCache)
        {
            var ssnInvoker = m_Service.Connections.GetInvoker(m_Service.Host, WmiNamespace.CIMV2);
            var domainName = DataLoader.Utility.GetDomainName(ssnInvoker, m_Service.Host);

            // The first Win32_OperatingSystem row supplies the caption and version passed to
            // HvCluster.
            var osObj = ssnInvoker.InvokeFirst($"{HvConstants.Queries.SELECT_OS}");
            var osCaption = osObj[HvConstants.Properties.CAPTION].ToString();
            var osVersion = osObj[HvConstants.Properties.VERSION].ToString();

            var clsInvoker = m_Service.Connections.GetInvoker(m_Service.Host, WmiNamespace.MsCluster);
            var entities = new List<IMoRef>();

            var cluster = new HvCluster(m_Service.Host, osCaption, osVersion);
            entities.Add(cluster);

            // Try to get nodes several times
            var nodes = new List<ManagementObject>();

            // Another attempt happens only when no usable node came back. Nodes skipped for their
            // OS version count as none, so a cluster made only of such nodes runs all 10 attempts
            // and then throws.
            for (int i = 0; i < 10; i++)
            {
                using (new TimerLog($"Getting cluster nodes for '{m_Service.Host}'", Log.Instance))
                {
                    using (var clusterNodes = InventoryHelper.GetClusterNodes(m_Service.Host, m_Service.Connections))
                    {
                        foreach (ManagementObject item in clusterNodes)
                        {
                            var majorVersion = (UInt32)item[HvConstants.Properties.MAJOR_VERSION];
                            var minorVersion = (UInt32)item[HvConstants.Properties.MINOR_VERSION];
                            // Nodes reporting version 6.0 or 6.1 are left out of the inventory and
                            // only logged.
                            if (majorVersion == 6 && minorVersion <= 1)
                            {
                                Log.Instance.Warning($"Skipped host '{item[HvConstants.Properties.NAME]}' with outdated OS (Windows 2008).");
                            }
                            else
                            {
                                nodes.Add(item);
                            }
                        }
                    }

                    if (nodes.Count > 0)
                        break;
                }

                Log.Instance.Warning($"No hosts were retrieved from cluster (attempt {i}). Waiting before next attempt.");

                // Thread.Sleep can be interrupted, so a stop or timeout in Build can cut this wait
                // short. The resulting ThreadInterruptedException ends the run through buildImpl's
                // catch.
                Thread.Sleep(m_AbortedThreadJoinTimeout);
            }

            if (nodes.Count == 0)
                throw new Exception($"There are no hosts in cluster");

            // Node threads add to the shared entities list under a lock on that list. The host
            // entity is added before its VMs are built, so it stays in the result even if building
            // them fails.
            var workers = new List<Thread>(nodes.Count);
            foreach (ManagementObject node in nodes)
            {
                var worker = new Thread(() =>
                {
                    var hostName = node[HvConstants.Properties.NAME].ToString();
                    DataLoader.Utility.SetThreadName("infr_" + hostName);

                    HvHost hvHost = null;
                    string fullDnsName = string.Empty;
                    try
                    {
                        // The node name is used as is when UseRawHostNamesFromCluster is set.
                        // Otherwise it is combined with the cluster's domain into a full DNS name,
                        // which becomes the host entity's name.
                        fullDnsName = m_Service.GetEntityManager().UseRawHostNamesFromCluster ? hostName : DataLoader.Utility.GetHostFullDnsName(domainName, hostName);
                        hvHost = new HvHost(m_Service, i_WmiCache, fullDnsName, cluster, m_Service.GetEntityManager().PropRetriever);
                        hvHost.ClusterNodeName = hostName;
                        hvHost.Cluster = cluster;
                        var pwrState = node[HvConstants.Properties.POWER_STATE];
                        // A node with no PowerState value is marked Off.
                        hvHost.PowerState = (pwrState != null) ? mapWmiPowerState(Convert.ToInt32(node[HvConstants.Properties.POWER_STATE])) : HvHostPowerState.Off;

                        lock (entities) entities.Add(hvHost);
                        List<IMoRef> vms = buildHostInventory(hvHost.Name, i_WmiCache, cluster, hvHost);
                        lock (entities) entities.AddRange(vms);
                        cluster.MapClusterVms(vms.OfType<HvVirtualMachine>(), clsInvoker, m_Service.Connections);
                    }
                    catch (Exception wrkEx)
                    {
                        // A failing node does not abort the cluster build. Its host, if it was
                        // created, is marked Unknown, and the error is logged with the DNS name,
                        // which is empty if the failure came before the name was resolved.
                        if (hvHost != null)
                            hvHost.ConnectionState = HvConnectionState.Unknown;
                        Log.Instance.Error(wrkEx, "An error has occurred while building inventory for cluster node: " + fullDnsName + ".");
                    }
                });
                worker.Start();
                workers.Add(worker);
            }

            workers.ForEach(f_Thr => {
                f_Thr.Join();
            });

            // This runs after every node thread has joined, so no other thread touches the list at
            // this point.
            entities.AddRange(InventoryHelper.GatherCsvDisks(cluster.Name, cluster, m_Service.GetEntityManager().PropRetriever, i_WmiCache));

            return entities;
        }

        /// <summary>
        /// Used by both the standalone and cluster paths. With i_Host null it creates the host
        /// entity and puts it in the result. With a host from the cluster path it reuses that host
        /// and leaves it out, since the caller already added it. The result order is host (if
        /// created), then VMs, physical disks and virtual switches.
        /// </summary>
        private List<IMoRef> buildHostInventory(string i_HostName, WmiCache i_WmiCache, IMoRef i_Parent = null, HvHost i_Host = null)
        {
            var result = new List<IMoRef>();
            var hostEntity = i_Host;

            if (hostEntity == null)
            {
                hostEntity = new HvHost(m_Service, i_WmiCache, i_HostName, i_Parent, m_Service.GetEntityManager().PropRetriever);
                result.Add(hostEntity);
            }

            // The host's virtualization invoker is requested before any query, and its return
            // value is not used here.
            m_Service.Connections.GetVirtualizationInvoker(i_HostName);

            hostEntity.PowerState = HvHostPowerState.Normal;

            // Get the VM list
            List<ManagementObject> vmObjs = new List<ManagementObject>();

            using (new TimerLog("Getting host VMs list for '" + i_HostName + "'", Log.Instance))
            {
                foreach (ManagementObject vm in InventoryHelper.GetHostComputers(i_HostName, m_Service.Connections, i_WmiCache))
                {
                    // Only rows whose Name parses as a GUID are treated as virtual machines. That
                    // GUID becomes the VM identifier and ElementName becomes its name.
                    if (Guid.TryParse((string)vm[HvConstants.Properties.NAME], out _))
                    {
                        vmObjs.Add(vm);
                    }
                }
            }

            hostEntity.HasVms = vmObjs.Count > 0;

            // Update VM properties
            using (new TimerLog("Updating VM properties", Log.Instance))
            {
                // UpdateVmProperties logs and swallows per-VM failures, so a VM whose properties
                // fail to load is still added.
                foreach (ManagementObject vmObj in vmObjs)
                {
                    HvVirtualMachine vm = new HvVirtualMachine(m_Service, vmObj[HvConstants.Properties.ELEMENTNAME].ToString(), new Guid(vmObj[HvConstants.Properties.NAME].ToString()), hostEntity, true);
                    InventoryHelper.UpdateVmProperties(vm, vmObj, m_Service, i_WmiCache);
                    result.Add(vm);
                }
            }

            result.AddRange(InventoryHelper.GatherPhysicalDisks(hostEntity, m_Service.GetEntityManager().PropRetriever, i_WmiCache));
            result.AddRange(InventoryHelper.GatherVirtualSwitches(hostEntity, m_Service.GetEntityManager().PropRetriever));

            return result;
        }
    }

    /// <summary>
    /// Stateless WMI gathering routines shared by the inventory builders. Per-host connections live
    /// in the ConnectionHolder passed in.
    /// </summary>
    internal static class InventoryHelper
    {
        public static IEnumerable<ManagementObject> GetHostComputers(WMIInvoker i_VirtInvoker, WmiCache i_WmiCache)
        {
            IEnumerable<ManagementObject> computers = null;

            // A failure is logged with the invoker's server name and rethrown. Unlike the string
            // overload, this one removes no invoker.
            try
            {
                computers = i_WmiCache.CacheGetInstances(i_VirtInvoker, HvConstants.Classes.ComputerSystem);
            }
            catch (Exception ex)
            {
                Log.Instance.Error(ex, "Failed to get inventory from host " + i_VirtInvoker.ServerName);
                throw;
            }

            return computers;
        }

        /// <summary>
        /// Uses the given WmiCache when there is one, and otherwise queries directly and copies the
        /// collection into a list. On failure the host's invoker is removed from the connection
        /// holder before the exception is rethrown.
        /// </summary>
        public static IEnumerable<ManagementObject> GetHostComputers(string i_Host, ConnectionHolder i_Connections, WmiCache i_WmiCache)
        {
            IEnumerable<ManagementObject> computers = null;

            try
            {
                var virtInvoker = i_Connections.GetVirtualizationInvoker(i_Host);
                if (i_WmiCache != null)
                {
                    computers = i_WmiCache.CacheGetInstances(virtInvoker, HvConstants.Classes.ComputerSystem);
                }
                else
                {
                    computers = WmiCache.MoCollectionToList(virtInvoker.GetInstances(HvConstants.Classes.ComputerSystem));
                }
            }
            catch (Exception ex)
            {
                Log.Instance.Error(ex, "Failed to get inventory from host " + i_Host);
                i_Connections.RemoveInvoker(i_Host);
                throw;
            }

            return computers;
        }

        /// <summary>
        /// Collects snapshot setting data for every Msvm_ComputerSystem row of the host, not only
        /// the GUID-named rows. Any failure, including one inside GetHostComputers, removes the
        /// invoker and rethrows.
        /// </summary>
        public static IEnumerable<ManagementObject> GetHostSnapshots(string i_Host, ConnectionHolder i_Connections, WmiCache i_WmiCache)
        {
            var result = new List<ManagementObject>();

            try
            {
                var virtInvoker = i_Connections.GetVirtualizationInvoker(i_Host);

                foreach (var comp in GetHostComputers(i_Host, i_Connections, i_WmiCache))
                {
                    // V1
                    string RELATION_PREVIOUS_SETTING = HvConstants.Associations.PreviousSetting;
                    // V2
                    if (virtInvoker.IsV2)
                        RELATION_PREVIOUS_SETTING = HvConstants.Associations.SnapshotOfSystem;

                    if (i_WmiCache != null )
                    {
                        result.AddRange(i_WmiCache.CacheGetRelated(virtInvoker,
                                comp, HvConstants.Classes.VirtSetData, RELATION_PREVIOUS_SETTING));
                    }
                    else
                    {
                        foreach (System.Management.ManagementBaseObject mb in comp.GetRelated(HvConstants.Classes.VirtSetData, RELATION_PREVIOUS_SETTING))
                        {
                            result.Add((ManagementObject)mb);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.Error(ex, "Failed to get snapshot inventory from host " + i_Host);
                i_Connections.RemoveInvoker(i_Host);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Queries MSCluster_Node through the cluster's MsCluster invoker. On failure it logs,
        /// removes the invoker and rethrows. buildClusterInventory disposes the returned
        /// collection.
        /// </summary>
        public static ManagementObjectCollection GetClusterNodes(string cluster, ConnectionHolder connections)
        {
            try
            {
                return GetClusterNodes(connections.GetInvoker(cluster, WmiNamespace.MsCluster));
            }
            catch (Exception e)
            {
                Log.Instance.Error(e, "Failed to get cluster nodes from " + cluster);
                connections.RemoveInvoker(cluster);
                throw;
            }
        }

        public static ManagementObjectCollection GetClusterNodes(WMIInvoker invoker)
        {
            return invoker.GetInstances(HvConstants.Classes.CLUSTER_NODE);
        }

        /// <summary>
        /// Returns null instead of throwing on any failure, and logs nothing.
        /// </summary>
        public static ManagementObjectCollection TryGetClusterNodes(WMIInvoker invoker)
        {
            try
            {
                return GetClusterNodes(invoker);
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Logs and swallows a failed property update so callers still keep the VM.
        /// </summary>
        public static void UpdateVmProperties(HvVirtualMachine i_Vm, ManagementObject i_VmObj, Service i_Service, WmiCache i_WmiCache)
        {
            try
            {
                i_Vm.UpdateProperties(i_VmObj, i_Service, i_WmiCache);
            }
            catch (Exception ex)
            {
                Log.Instance.Error(ex, "Failed to update properties for vm " + i_Vm.Name + ".");
            }
        }

        /// <summary>
        /// In a cluster, disks whose Signature matches a cluster disk are excluded as shared, while
        /// disks with no signature are kept. Only disks with logical partitions are returned. On
        /// any failure the disks gathered so far are returned and the host's invoker is removed.
        /// </summary>
        public static List<IMoRef> GatherPhysicalDisks(HvHost i_Host, PropertyRetriever i_PropRetriever, WmiCache i_WmiCache)
        {
            var result = new List<IMoRef>();

            try
            {
                var sharedDisks = new List<UInt32>();
                if (i_Host.Cluster != null)
                    sharedDisks = getSharedDisks(i_Host.Name, i_PropRetriever.Connections);

                var invoker = i_PropRetriever.Connections.GetInvoker(i_Host.Name, WmiNamespace.CIMV2);

                foreach (ManagementObject hardDisk in i_WmiCache.CacheGetInstances(invoker, CimV2Constants.Classes.DISK_DRIVE))
                {
                    var sig = hardDisk[CimV2Constants.Properties.SIGNATURE];
                    if (sig == null || !sharedDisks.Contains((uint)sig))
                    {
                        var disk = new HvPhysicalDisk(hardDisk[CimV2Constants.Properties.INDEX].ToString(), i_Host, i_PropRetriever, i_WmiCache);
                        if (disk.IsHasLogicalPartitions)
                            result.Add(disk);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.Error(ex, "Failed to gather physical disks for host: " + i_Host.Name + ".");
                i_PropRetriever.Connections.RemoveInvoker(i_Host.Name);
            }

            return result;
        }

        /// <summary>
        /// Returns the Signature of each MSCluster_Disk that has one. On any failure it returns
        /// what was read so far, possibly an empty list, in which case GatherPhysicalDisks excludes
        /// no disk.
        /// </summary>
        private static List<UInt32> getSharedDisks(string i_ServerName, ConnectionHolder i_Connections)
        {
            var signs = new List<UInt32>();

            try
            {
                var invoker = i_Connections.GetInvoker(i_ServerName, WmiNamespace.MsCluster);
                var disks = invoker.Invoke(HvConstants.Queries.CLUSTER_SHARED_DISKS);

                foreach (ManagementObject disk in disks)
                {
                    var val = disk[HvConstants.Properties.SIGNATURE];
                    if (val != null)
                        signs.Add((uint)val);
                }
            }
            catch
            {
            }

            return signs;
        }

        /// <summary>
        /// The query and the first MoveNext sit in their own try, so a load failure can mark an
        /// HvHost parent as having no CSVs. The rows are then walked by hand with MoveNext, and a
        /// failure while adding returns the CSVs created so far.
        /// </summary>
        public static List<IMoRef> GatherCsvDisks(string i_Server, NamedMoRef i_Parent, PropertyRetriever i_PropRetriever, WmiCache i_WmiCache)
        {
            var result = new List<IMoRef>();

            try
            {
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = null;
                bool hasMore = false;
                try
                {
                    Log.Instance.Info($"[CSVLOAD - {i_Server}] Loading MSCluster_ClusterSharedVolume...");
                    var clsInvoker = i_PropRetriever.Connections.GetInvoker(i_Server, WmiNamespace.MsCluster);
                    var Query = "SELECT Name, FaultState FROM MSCluster_ClusterSharedVolume";
                    enumerator = clsInvoker.Invoke(Query).GetEnumerator();

                    hasMore = enumerator.MoveNext();
                    Log.Instance.Info($"[CSVLOAD - {i_Server}] MSCluster_ClusterSharedVolume loaded. Hasmore: {hasMore}");
                }
                catch (Exception ex)
                {
                    Log.Instance.Error(ex, $"[CSVLOAD - {i_Server}] Failed to load MSCluster_ClusterSharedVolume");
                    var host = i_Parent as HvHost;
                    if (host != null)
                        host.HasCsvDisks = false;
                }

                if (enumerator != null)
                {
                    while (hasMore)
                    {
                        Log.Instance.Info($"[CSVLOAD - {i_Server}] Adding CSV to inventory...");
                        var csvObj = enumerator.Current;
                        var name = csvObj[HvConstants.Properties.NAME].ToString();
                        // Keeps the text after the last backslash, so "C:\ClusterStorage\Volume1"
                        // gives "Volume1". With no backslash, LastIndexOf returns -1 and the whole
                        // name is kept.
                        var trimmedName = name.Substring(name.LastIndexOf('\\') + 1);
                        var faultState = csvObj[HvConstants.Properties.FAULT_STATE];

                        var csv = new HvCsvDisk(trimmedName, i_Parent, i_PropRetriever, i_WmiCache)
                        {
                            IsMaintenanceModeEnabled = faultState != null && (uint) faultState == 4,
                        };
                        result.Add(csv);
                        hasMore = enumerator.MoveNext();
                        Log.Instance.Info($"[CSVLOAD - {i_Server}] CSV {name} ({trimmedName}) added to inventory. Has more: {hasMore}");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.Error(ex, string.Format($"[CSVLOAD - {i_Server}] Failed to gather csv disks"));
            }

            return result;
        }

        /// <summary>
        /// Builds one HvVirtualSwitch per Msvm_VirtualEthernetSwitch row, using ElementName as its
        /// name and Name as its identifier. A failure is logged and the switches read so far are
        /// returned.
        /// </summary>
        public static List<IMoRef> GatherVirtualSwitches(HvHost host, PropertyRetriever propRetriever)
        {
            var result = new List<IMoRef>();

            try
            {
                var virtInvoker = propRetriever.Connections.GetVirtualizationInvoker(host.Name);
                var Query = "SELECT ElementName, Name FROM Msvm_VirtualEthernetSwitch";

                foreach (ManagementObject virtSwitch in virtInvoker.Invoke(Query))
                {
                    var name = virtSwitch[HvConstants.Properties.ELEMENTNAME].ToString();
                    var ident = virtSwitch[HvConstants.Properties.NAME].ToString();
                    HvVirtualSwitch vswitch = new HvVirtualSwitch(name, ident, host);
                    result.Add(vswitch);
                }
            }
            catch (Exception ex)
            {
                Log.Instance.Error(ex, string.Format("Failed to gather virtual switches for " + host.Name));
            }


            return result;
        }

    }

    /// <summary>
    /// WMI class and property names for the Win32_DiskDrive lookup in GatherPhysicalDisks.
    /// </summary>
    internal static class CimV2Constants
    {
        public static class Classes
        {
            public const string DISK_DRIVE = "Win32_DiskDrive";
        }

        public static class Properties
        {
            public const string INDEX = "Index";
            public const string SIGNATURE = "Signature";
        }
    }
}
