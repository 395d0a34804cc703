/*
 * Builds a flat list of Hyper-V inventory entities from an SCVMM server's PowerShell objects: the
 * server itself, host groups, clusters with their CSV disks, VMs, and hosts with their virtual
 * switches. Each gather step also fills a lookup dictionary keyed by host-group path, cluster name
 * or SCVMM host ID. setParentLinks then uses those maps to attach parents, load VM details over
 * WMI per host, drop VMs whose host was not gathered, map cluster VMs and append host disks.
 * Objects that fail to read are logged and skipped, so one bad record does not stop the build.
 */
using System.Management;
using System.Management.Automation;
using System.Reflection;
using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api2.Exceptions;
using MelneRio.DataProvider.HyperV.Entities;
using MelneRio.DataProvider.HyperV.Performance;
using MelneRio.DataProvider.HyperV.SCVMM;
using MelneRio.Enums;
using MelneRio.SL;

namespace MelneRio.DataProvider.HyperV.Inventory
{
    internal class ScVmmInventoryBuilder
    {
        /// <summary>
        /// Supplies the SCVMM queries, the WMI connections and the entity manager whose property
        /// retriever is passed to the InventoryHelper gather calls.
        /// </summary>
        private Service m_Service;
        private WmiCache m_WmiCache;
        /// <summary>
        /// Selects how host-group data is read. True takes the string form of the VMHostGroup,
        /// HostGroup and ParentHostGroup values and maps every group by path. False reads a Name
        /// property through reflection and leaves root groups out of the path map. The constructor
        /// sets it to true.
        /// </summary>
        private bool m_LegacyHostGroupCollectionMethod;

        public ScVmmInventoryBuilder(Service i_Service, WmiCache i_WmiCache)
        {
            this.m_Service = i_Service;
            this.m_WmiCache = i_WmiCache;
            this.m_LegacyHostGroupCollectionMethod = true;
        }

        /// <summary>
        /// Reads VirtualizationPlatform and compares it, lower-cased, to "hyperv". A missing
        /// property or null value throws inside the try and yields false, so every gather loop
        /// skips such objects.
        /// </summary>
        private bool isHyperVObject(PSObject i_Object)
        {
            try
            {
                return (i_Object.Properties["VirtualizationPlatform"].Value).ToString().ToLower() == "hyperv";
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Returns null for an absent key instead of throwing, so an unresolved parent, cluster or
        /// host leaves the link null rather than aborting setParentLinks.
        /// </summary>
        private IMoRef getMorefFromMap(Dictionary<string, IMoRef> i_Map, string i_Key)
        {
            IMoRef moRef = null;
            i_Map.TryGetValue(i_Key, out moRef);
            return moRef;
        }

        /// <summary>
        /// Gather order matters. VMs are gathered before hosts, so gatherVms creates the per-host
        /// VM lists and gatherHosts reuses them through registerHost; each gathered host then has
        /// an entry, possibly empty, that setParentLinks reads with the indexer. Parent links are
        /// set only after all maps are complete, because a host group may be listed before its
        /// parent group.
        /// </summary>
        public List<IMoRef> BuildInventory()
        {
            List<IMoRef> hvObjects = new List<IMoRef>();
            // The server entity is the root: in setParentLinks, host groups with no parent name
            // are attached to it.
            HvScVmmServer scVmmServer = new HvScVmmServer(this.m_Service.Host, m_Service.SCVMMServer.GetVersion());
            hvObjects.Add(scVmmServer);

            Dictionary<string, IMoRef> hostGroupPathToMoref = new Dictionary<string, IMoRef>();
            this.gatherHostGroups(hvObjects, hostGroupPathToMoref);

            Dictionary<string, IMoRef> clusternameToMoref = new Dictionary<string, IMoRef>();
            this.gatherClusters(hvObjects, clusternameToMoref);

            Dictionary<string, List<HvVirtualMachine>> hostIdToVms = new Dictionary<string, List<HvVirtualMachine>>();
            List<IMoRef> allVms = new List<IMoRef>();
            this.gatherVms(hvObjects, hostIdToVms, allVms);

            Dictionary<string, IMoRef> hostIdToMoref = new Dictionary<string, IMoRef>();
            this.gatherHosts(this.m_WmiCache, hvObjects, hostIdToMoref, hostIdToVms);

            // update parent links
            this.setParentLinks(scVmmServer, hvObjects, allVms, clusternameToMoref, hostGroupPathToMoref, hostIdToMoref, hostIdToVms);

            return hvObjects;
        }

        /// <summary>
        /// Entities are dispatched by their Type string. Disks found for hosts and VMs to remove
        /// are collected in side lists and applied after the loop, because changing i_Entities
        /// while enumerating it would throw InvalidOperationException.
        /// </summary>
        private void setParentLinks(HvScVmmServer i_ScVmmServer, List<IMoRef> i_Entities, List<IMoRef> i_AllVms, Dictionary<string, IMoRef> i_ClusterNameToMoref, Dictionary<string, IMoRef> i_HostGroupPathToMoref, Dictionary<string, IMoRef> i_HostIdToMoref, Dictionary<string, List<HvVirtualMachine>> i_HostIdToVms)
        {
            List<IMoRef> vmsMissingHost = new List<IMoRef>();
            List<IMoRef> csvDisks = new List<IMoRef>();
            List<HvCluster> clusters = new List<HvCluster>();
            foreach (IMoRef entity in i_Entities)
            {
                if (entity.Type == HvHostGroup.MoRefType)
                {
                    HvHostGroup hostGroup = (HvHostGroup)entity;
                    // An empty ParentName marks a top-level group, which hangs under the SCVMM
                    // server. Otherwise ParentName is looked up among the Path keys, and a miss
                    // leaves Parent null.
                    if (string.IsNullOrEmpty(hostGroup.ParentName))
                    {
                        hostGroup.Parent = i_ScVmmServer;
                        continue;
                    }

                    hostGroup.Parent = this.getMorefFromMap(i_HostGroupPathToMoref, hostGroup.ParentName);
                    continue;
                }

                // A cluster's parent is found by its host-group path. Clusters are kept aside so
                // their VMs can be mapped once every VM has its host.
                if (entity.Type == "HvCluster")
                {
                    HvCluster cluster = (HvCluster)entity;
                    cluster.Parent = this.getMorefFromMap(i_HostGroupPathToMoref, cluster.HostGroupName);
                    clusters.Add(cluster);
                    continue;
                }

                if (entity.Type == "HvHost")
                {
                    HvHost host = (HvHost)entity;
                    // An empty ClusterName, which gatherHosts sets when HostCluster is null, means
                    // a standalone host: it hangs under its host group and its own CSV disks are
                    // gathered. A clustered host hangs under its cluster, and Cluster stays null
                    // when the name is not in the map.
                    if (string.IsNullOrEmpty(host.ClusterName))
                    {
                        string hostGroupPath = host.HostGroupName;
                        host.Parent = this.getMorefFromMap(i_HostGroupPathToMoref, hostGroupPath);
                        csvDisks.AddRange(InventoryHelper.GatherCsvDisks(host.Name, host, this.m_Service.GetEntityManager().PropRetriever, this.m_WmiCache));
                    }
                    else
                    {
                        host.Parent = this.getMorefFromMap(i_ClusterNameToMoref, host.ClusterName);
                        var hostCluster = host.Parent as HvCluster;
                        host.Cluster = hostCluster;
                    }

                    // The indexer finds an entry for each host gathered by gatherHosts, which
                    // registers it. updateHostVmProp rethrows after marking the host
                    // FailedToStart, so a host whose VM query fails gets no physical disks
                    // gathered.
                    try
                    {
                        this.updateHostVmProp(host, i_HostIdToVms[host.Value]);
                        csvDisks.AddRange(InventoryHelper.GatherPhysicalDisks(host, this.m_Service.GetEntityManager().PropRetriever, this.m_WmiCache));
                        continue;
                    }
                    catch
                    {
                        continue;
                    }
                }

                // VMs are linked by SCVMM host ID. A VM whose host was not gathered, for example
                // because the host is not Hyper-V or failed to read, is queued for removal.
                if (entity.Type == "HvVirtualMachine")
                {
                    HvVirtualMachine vm = (HvVirtualMachine)entity;
                    vm.Host = this.getMorefFromMap(i_HostIdToMoref, vm.HostId);
                    if (vm.Host == null)
                    {
                        vmsMissingHost.Add(vm);
                    }
                    continue;
                }

                // Only CSV disks already in the list are versioned here, which are the ones
                // gatherClusters added. Disks gathered for standalone hosts in this loop are
                // appended afterwards without this step.
                if (entity.Type == "HvCsvDisk")
                {
                    var csvDisk = (HvCsvDisk) entity;
                    csvDisk.Version = ClusterPerfManager.GetCsvVersion(csvDisk.Parent);
                }
            }

            // remove vms without registered host
            vmsMissingHost.ForEach(moRef => i_Entities.Remove(moRef));

            // finalize clusters
            foreach (var cluster in clusters)
            {
                try
                {
                    // Each cluster's VMs are mapped through an MSCluster WMI invoker on the
                    // cluster name, using the full VM list, which still includes the VMs just
                    // removed from i_Entities. A failure is logged and marks only that cluster
                    // FailedToStart.
                    var invoker = this.m_Service.Connections.GetInvoker(cluster.Name, WmiNamespace.MsCluster);
                    cluster.MapClusterVms(i_AllVms.OfType<HvVirtualMachine>(), invoker, this.m_Service.Connections);
                }
                catch(Exception ex)
                {
                    Log.Instance.Error(ex, "Failed to gather cluster VMs for '"+cluster.Name+"'");
                    cluster.ConnectionState = HvConnectionState.FailedToStart;
                }
            }

            // add csv disks
            i_Entities.AddRange(csvDisks);
        }

        /// <summary>
        /// Collapses SCVMM computer states into three power states. Transitional and unreachable
        /// states, plus maintenance mode, give Unknown; reachable ones, including AccessDenied,
        /// Starting and Stopping, give PoweredOn; only Stopped gives PoweredOff. Any state not
        /// listed also gives Unknown.
        /// </summary>
        private HvHostPowerState mapHostPowerState(ComputerState i_Value)
        {
            switch (i_Value)
            {
                case ComputerState.Adding:
                case ComputerState.Removing:
                case ComputerState.NotResponding:
                case ComputerState.Reassociating:
                case ComputerState.Pending:
                case ComputerState.MaintenanceMode:
                    return HvHostPowerState.Unknown;
                case ComputerState.Responding:
                case ComputerState.AccessDenied:
                case ComputerState.Updating:
                case ComputerState.Starting:
                case ComputerState.Stopping:
                case ComputerState.Restarting:
                    return HvHostPowerState.PoweredOn;
                case ComputerState.Stopped:
                    return HvHostPowerState.PoweredOff;
            }
            return HvHostPowerState.Unknown;
        }

        /// <summary>
        /// Builds an HvHost for each Hyper-V host object, with Value set to the SCVMM ID that VMs
        /// reference through HostId.
        /// </summary>
        private void gatherHosts(WmiCache i_WmiCache, List<IMoRef> i_Entities, Dictionary<string, IMoRef> i_HostIdToMoref, Dictionary<string, List<HvVirtualMachine>> i_HostIdToVms)
        {
            foreach (PSObject hostObj in this.m_Service.SCVMMServer.GetHosts())
            {
                if (isHyperVObject(hostObj))
                {
                    try
                    {
                        // MaintenanceHost must unbox exactly as bool, and MemoryReserveMB exactly
                        // as ulong. A value of another boxed type throws InvalidCastException, and
                        // the host is logged and skipped.
                        var hvHost = new HvHost(m_Service, i_WmiCache, (hostObj.Properties["Name"].Value).ToString(), null, this.m_Service.GetEntityManager().PropRetriever)
                        {
                            Value = (hostObj.Properties["ID"].Value).ToString(),
                            IsMaintenanceModeEnabled = (bool)hostObj.Properties["MaintenanceHost"].Value,
                            MemoryReserveMb = (long)(ulong)hostObj.Properties["MemoryReserveMB"].Value
                        };

                        // A missing, null or unparsable ComputerState is not fatal: the host is
                        // kept with power state Unknown.
                        ComputerState? hostComputerState = null;
                        try
                        {
                            object value = hostObj.Properties["ComputerState"].Value;
                            if (value != null)
                            {
                                hostComputerState = (ComputerState)Enum.Parse(typeof(ComputerState), value.ToString());
                            }
                        }
                        catch (Exception)
                        {
                        }

                        hvHost.PowerState = hostComputerState != null ? mapHostPowerState(hostComputerState.Value) : HvHostPowerState.Unknown;

                        object hostClusterObj = hostObj.Properties["HostCluster"].Value;
                        // A null HostCluster becomes an empty string, which setParentLinks treats
                        // as a standalone host.
                        hvHost.ClusterName = hostClusterObj == null ? string.Empty : hostClusterObj.ToString();

                        if (m_LegacyHostGroupCollectionMethod)
                        {
                            hvHost.HostGroupName = (hostObj.Properties["VMHostGroup"].Value).ToString();
                        }
                        else
                        {
                            object hostGrp = hostObj.Properties["VMHostGroup"].Value;
                            PropertyInfo hostGroupNamePropInfo = hostGrp.GetType().GetProperty("Name");
                            hvHost.HostGroupName = hostGroupNamePropInfo.GetValue(hostGrp, null).ToString();
                        }

                        // The host-ID list is created even for a host with no VMs, so
                        // setParentLinks can index it. A duplicate host ID makes Add throw after
                        // the list exists, and the host is logged and left out of the entity list.
                        this.registerHost<HvVirtualMachine>(i_HostIdToVms, hvHost.Value);
                        i_HostIdToMoref.Add(hvHost.Value, hvHost);
                        i_Entities.Add(hvHost);

                        // Virtual switches are gathered right after the host is added, so they
                        // follow it in the list.
                        i_Entities.AddRange(InventoryHelper.GatherVirtualSwitches(hvHost, this.m_Service.GetEntityManager().PropRetriever));
                    }
                    catch (Exception e)
                    {
                        Log.Instance.Error(e, "An error has occurred while getting SCVMM hosts.");
                    }
                }
            }
        }

        /// <summary>
        /// Creates an HvVirtualMachine for each Hyper-V VM object and files it under its host ID in
        /// i_HostIdToVms and in i_AllVms. A NullReferenceException, such as from a property whose
        /// value is null, drops the VM silently; other errors are logged.
        /// </summary>
        private void gatherVms(List<IMoRef> i_Entities, Dictionary<string, List<HvVirtualMachine>> i_HostIdToVms, List<IMoRef> i_AllVms)
        {
            foreach (PSObject vmObj in this.m_Service.SCVMMServer.GetVms())
            {
                if (isHyperVObject(vmObj))
                {
                    try
                    {
                        HvVirtualMachine hvVm = new HvVirtualMachine(m_Service, (vmObj.Properties["Name"].Value).ToString(), new Guid(vmObj.Properties["VMId"].Value.ToString()), null, false)
                        {
                            ScVmmId = (vmObj.Properties["ID"].Value).ToString(),
                            HostId = (vmObj.Properties["HostId"].Value).ToString()
                        };

                        // IsMissing starts from SCVMM's status string; updateHostVmProp clears it
                        // when the host's WMI results contain the VM.
                        hvVm.IsMissing = vmObj.Properties["StatusString"].Value.ToString() == "Missing";

                        i_Entities.Add(hvVm);
                        
                        var vmHostlist = this.registerHost<HvVirtualMachine>(i_HostIdToVms, hvVm.HostId);
                        vmHostlist.Add(hvVm);
                        i_AllVms.Add(hvVm);
                    }
                    catch(NullReferenceException)
                    {
                        // ignore this object
                    }
                    catch (Exception err)
                    {
                        Log.Instance.Error(err, "An error has occurred while getting SCVMM VMs.");
                    }
                }
            }
        }

        /// <summary>
        /// Builds an HvCluster for each Hyper-V cluster object, adding the OS caption and version
        /// read over WMI from the cluster name, and gathers its CSV disks.
        /// </summary>
        private void gatherClusters(List<IMoRef> i_Entities, Dictionary<string, IMoRef> i_ClusterNameToMoref)
        {
            foreach (PSObject objClusterInfo in this.m_Service.SCVMMServer.GetClusters())
            {
                if (isHyperVObject(objClusterInfo))
                {
                    // Kept as "Unknown" so the error log has a name even when reading Name throws.
                    string hostName = "Unknown";
                    try
                    {
                        hostName = (objClusterInfo.Properties["Name"].Value).ToString();
                        string str2 = "";
                        string str3 = "";

                        // A WMI failure is logged but not fatal: the cluster is still built with
                        // an empty caption and version.
                        try
                        {
                            ManagementObject mgtObj = this.m_Service.Connections.GetInvoker(hostName, WmiNamespace.CIMV2).InvokeFirst("SELECT Caption, Version FROM Win32_OperatingSystem", Array.Empty<object>());
                            str2 = mgtObj["Caption"].ToString();
                            str3 = mgtObj["Version"].ToString();
                        }
                        catch (Exception ex)
                        {
                            Log.Instance.Error(ex, "An error has occurred while getting WMI properties for SCVMM cluster '" + hostName + "'.");
                        }

                        var cluster = new HvCluster(hostName, str2, str3)
                        {
                            Value = (objClusterInfo.Properties["ID"].Value).ToString()
                        };

                        if (this.m_LegacyHostGroupCollectionMethod)
                        {
                            cluster.HostGroupName = (objClusterInfo.Properties["HostGroup"].Value).ToString();
                        }
                        else
                        {
                            object hostGrp = objClusterInfo.Properties["HostGroup"].Value;
                            object hostGroupName = hostGrp.GetType().GetProperty("Name").GetValue(hostGrp, null);
                            cluster.HostGroupName = hostGroupName.ToString();
                        }

                        HostClusterCommitState parseValue;
                        // TryParse's result is ignored. On failure, parseValue holds the enum's
                        // zero value and goes through the switch like any other value, where
                        // everything except OK and Over ends as Unknown.
                        Enum.TryParse(objClusterInfo.Properties["ClusterReserveState"].Value.ToString(), out parseValue);
                        switch (parseValue)
                        {
                            case HostClusterCommitState.Unknown:
                                cluster.ReserveState = HvClusterReserveState.Unknown;
                                break;
                            case HostClusterCommitState.OK:
                                cluster.ReserveState = HvClusterReserveState.OK;
                                break;
                            case HostClusterCommitState.Over:
                                cluster.ReserveState = HvClusterReserveState.Over;
                                break;
                            default:
                                cluster.ReserveState = HvClusterReserveState.Unknown;
                                break;
                        }

                        // A second cluster with the same name makes Add throw, so it is logged and
                        // not added to the entity list.
                        i_ClusterNameToMoref.Add(cluster.Name, cluster);
                        i_Entities.Add(cluster);

                        // These CSV disks are in the list before setParentLinks runs, so they are
                        // the ones that get a version there.
                        i_Entities.AddRange(InventoryHelper.GatherCsvDisks(cluster.Name, cluster, this.m_Service.GetEntityManager().PropRetriever, this.m_WmiCache));
                    }
                    catch (Exception e)
                    {
                        Log.Instance.Error(e, "An error has occurred while getting SCVMM cluster '" + hostName + "'.");
                    }
                }
            }
        }

        /// <summary>
        /// Builds an HvHostGroup for each host-group object, identified by a GUID, and maps it by
        /// path for parent lookup. In the non-legacy branch, root groups are not mapped and get no
        /// ParentName here.
        /// </summary>
        private void gatherHostGroups(List<IMoRef> i_Entities, Dictionary<string, IMoRef> i_HostGroupPathToMoref)
        {
            foreach (PSObject objHostGroup in this.m_Service.SCVMMServer.GetHostGroups())
            {
                try
                {
                    var hg = new HvHostGroup((objHostGroup.Properties["Name"].Value).ToString(), new Guid(objHostGroup.Properties["ID"].Value.ToString()));
                    if (this.m_LegacyHostGroupCollectionMethod)
                    {
                        object hostGroup = objHostGroup.Properties["ParentHostGroup"].Value;
                        hg.ParentName = hostGroup == null ? string.Empty : hostGroup.ToString();
                        // A duplicate Path makes Add throw before the group reaches the entity
                        // list, so the group is logged and dropped.
                        i_HostGroupPathToMoref.Add((objHostGroup.Properties["Path"].Value).ToString(), hg);
                    }
                    else
                    {
                        var hgProps = objHostGroup.Properties;
                        bool isRoot = (bool)hgProps["IsRoot"].Value;
                        if (!isRoot)
                        {
                            object hostGroup = hgProps["ParentHostGroup"].Value;
                            hg.ParentName = hostGroup == null ? string.Empty : hostGroup.ToString();
                            i_HostGroupPathToMoref.Add(objHostGroup.Properties["Path"].Value.ToString(), hg);
                        }
                    }
                    i_Entities.Add(hg);
                }
                catch (Exception e)
                {
                    Log.Instance.Error(e, "An error has occurred while getting SCVMM host groups.");
                }
            }
        }

        /// <summary>
        /// Get-or-create: returns the list stored under the host ID, adding an empty one first if
        /// it is absent, so items the caller adds land in the dictionary.
        /// </summary>
        private List<T> registerHost<T>(Dictionary<string, List<T>> i_HostIdToObjs, string i_HostId)
        {
            List<T> objArray;
            if (!i_HostIdToObjs.TryGetValue(i_HostId, out objArray))
            {
                objArray = new List<T>();
                i_HostIdToObjs.Add(i_HostId, objArray);
            }
            return objArray;
        }

        /// <summary>
        /// Loads the host's VM computer systems over WMI and updates every known VM whose GUID
        /// matches the WMI Name. WMI entries with no match are ignored.
        /// </summary>
        private void updateHostVmProp(HvHost i_Host, List<HvVirtualMachine> i_Vms)
        {
            IEnumerable<ManagementObject> vms = null;

            try
            {
                vms = InventoryHelper.GetHostComputers(i_Host.Name, m_Service.Connections, m_WmiCache);
            }
            catch
            {
                i_Host.ConnectionState = HvConnectionState.FailedToStart;
                throw;
            }

            using (new TimerLog("Updating VM properties (host " + i_Host.Name + ")", Log.Instance))
            {
                foreach (ManagementObject vm in vms)
                {
                    object instanceName = vm["Name"];
                    HvVirtualMachine entityVm = findVmByGuid(instanceName.ToString(), i_Vms);
                    if (entityVm != null)
                    {
                        entityVm.IsMissing = false;
                        InventoryHelper.UpdateVmProperties(entityVm, vm, m_Service, m_WmiCache);
                    }
                }
            }
        }

        /// <summary>
        /// Matches the GUID ordinally and case-insensitively; a null list or no match returns null.
        /// </summary>
        private HvVirtualMachine findVmByGuid(string i_VmGuid, List<HvVirtualMachine> i_Vms)
        {
            HvVirtualMachine value = null;

            if (i_Vms != null)
            {
                value = i_Vms.Find(delegate(HvVirtualMachine vm)
                {
                    return vm.Guid.Equals(i_VmGuid, StringComparison.OrdinalIgnoreCase);
                });
            }

            return value;
        }
    }
}
