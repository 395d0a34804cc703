/*
 * Keeps a per-server cache of which virtual machines use which virtual hard disk paths, and uses
 * it to attach disks and datastores to VM entities. A refresh, run through the service data
 * loader, walks a host's VMs over WMI (the V1 or V2 model, chosen by the invoker) and passes each
 * disk path through formatVhdPath into addVhdInfo. addVhdInfo files each path three ways: path to
 * VM GUIDs, share path to the first VM and disk seen, and VM GUID to disk objects. FindVmVhds,
 * FindCachedVmIdByVhdPath and MapVmsToDatastores read those maps under m_Guard. MinUpdateInterval
 * must be set before anything triggers a refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Management.Automation;

using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.HyperV.Entities;
using MelneRio.DataProvider.HyperV.Performance;
using SelvoVio;

namespace MelneRio.DataProvider.HyperV.Inventory
{
    internal class VhdPathFinder
    {
        /// <summary>
        /// Interval handed to the data loader on every refresh. It has no default, so
        /// MinUpdateInterval must be assigned before any call path reaches refreshVhdInfo, because
        /// reading Value of an empty nullable throws InvalidOperationException.
        /// </summary>
        private TimeSpan?                             m_MinUpdateInterval;
        /// <summary>
        /// Lock taken by each helper that looks up or changes m_CachedVhds, and by
        /// isVhdCacheOutdated for the periodic flag. VhdVmInfo and HvVmVhd objects handed back to
        /// callers are then read outside it.
        /// </summary>
        private object                                m_Guard = new object();
        private bool                                  m_IsUpdateVhdPeriodically;
        private Service                               m_Service;
        /// <summary>
        /// Per-server VHD index keyed by server name. The comparer already ignores case, so the
        /// ToLower calls on server names below and the unlowered lookups in tryGetVmId and
        /// clearVmVhds reach the same entry.
        /// </summary>
        private readonly Dictionary<string, VhdVmInfo> m_CachedVhds = new Dictionary<string, VhdVmInfo>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// i_Service supplies the data loader, the entity manager's SCVMM share list and address
        /// resolution for connections, and it is passed into each HvVmVhd and HvShare created here.
        /// </summary>
        public VhdPathFinder(Service i_Service)
        {
            m_Service = i_Service;
            IsCheckShareHa = false;
        }

        /// <summary>
        /// Write-only; see m_MinUpdateInterval for why it must be set before the first refresh.
        /// </summary>
        public TimeSpan MinUpdateInterval
        {
            set
            {
                m_MinUpdateInterval = value;
            }
        }


        /// <summary>
        /// Passed unchanged to each HvShare that createShareByVhd creates, so changing it later
        /// affects only shares created afterwards.
        /// </summary>
        public bool IsCheckShareHa
        {
            get;
            set;
        }

        /// <summary>
        /// While false, the default, a server entry that already exists is never treated as
        /// outdated by getHostVhdPaths. While true, entries older than the span given to
        /// MapVmsToDatastores are reloaded.
        /// </summary>
        public bool IsUpdateVhdPeriodically
        {
            set
            {
                m_IsUpdateVhdPeriodically = value;
            }
        }

        /// <summary>
        /// Returns a copy of the cached disk list for one VM, or null when the server or VM is
        /// unknown. It reads the cache and then asks refreshVhdInfo for a reload, reading again
        /// only when the loader reports a result. The list is new, but its HvVmVhd objects are the
        /// cached ones, so the parent updates below also change the cache.
        /// </summary>
        public List<HvVmVhd> FindVmVhds(WMIInvoker i_Invoker, WMIInvoker i_Cim2Invoker,  WmiCache i_WmiCache, string i_VmGuid)
        {
            List<HvVmVhd> vhds = null;
            VhdVmInfo vhdInfo = null;
            tryGetVmVhds(i_Invoker.ServerName, i_VmGuid, out vhds, out vhdInfo);
            if (refreshVhdInfo(i_Invoker, i_Cim2Invoker, i_WmiCache, vhdInfo))
            {
                tryGetVmVhds(i_Invoker.ServerName, i_VmGuid, out vhds, out vhdInfo);
            }
            if (vhds != null)
            {
                foreach (var vmVhd in vhds)
                {
                    // Each delta disk whose ParentPath names another disk in the same list
                    // (matched ignoring case) copies its file size and maximum internal size onto
                    // that parent. When one parent has two children, the later child in list order
                    // sets the sizes. IsCurrentSnapshot is ORed, so the parent is marked current
                    // as soon as any child is not a snapshot.
                    if (!string.IsNullOrEmpty(vmVhd.ParentPath))
                    {
                        HvVmVhd findedVhd = vhds.Find(vhd => string.Compare(vhd.Path, vmVhd.ParentPath, true) == 0);
                        if (findedVhd != null)
                        {
                            findedVhd.DeltaSizeBytes = vmVhd.FileSize;
                            findedVhd.DeltaMaxSizeBytes = vmVhd.MaxInternalSize;
                            findedVhd.IsCurrentSnapshot |= !vmVhd.IsSnapshot;
                        }
                    }
                }
            }
            return vhds;
        }

        /// <summary>
        /// Strips the four-character prefix --?- from a path that is already in dash form, so
        /// --?-c:-vms-a.vhdx becomes c:-vms-a.vhdx. Any other string comes back unchanged.
        /// </summary>
        public static string FormatUncPath(string i_Path)
        {
            const string Host = @"--?-";
            if (i_Path.StartsWith(Host))
            {
                return i_Path.Remove(0, Host.Length);
            }
            return i_Path;
        }

        /// <summary>
        /// Matches each GUID against the HvVirtualMachine entities, comparing both sides after
        /// ToUpper, and returns the matches in GUID order; entities that are not VMs are skipped. A
        /// null GUID list yields null rather than an empty list, and the caller returns that as it
        /// is.
        /// </summary>
        private List<IMoRef> vmsFromGuids(IMoRef[] i_Entities, List<string> i_VmGuids)
        {
            if (null == i_VmGuids)
            {
                return null;
            }
            List<IMoRef> vms = new List<IMoRef>();
            foreach (var vmId in i_VmGuids)
            {
                foreach (var e in i_Entities)
                {
                    HvVirtualMachine ent = e as HvVirtualMachine;
                    if (null != ent && ent.Guid.ToUpper() == vmId.ToUpper())
                    {
                        vms.Add(e);
                    }
                }
            }
            return vms;
        }

        /// <summary>
        /// Reverse lookup from a VHD path, as reported by performance counters, to VM entities. It
        /// uses only the cache and never starts a refresh. On a miss it logs the mapping warning
        /// and returns null.
        /// </summary>
        public List<IMoRef> FindCachedVmIdByVhdPath(string i_ServerName, string i_VhdPath, IMoRef[] i_Entities)
        {
            VhdVmInfo vhdInfo = null;
            
            List<string> vmIds;
            if (tryGetVmId(i_ServerName, i_VhdPath, out vmIds, out vhdInfo))
            {
                return vmsFromGuids(i_Entities, vmIds);
            }
            // Try to get full (have to append GUID) VHD path, if failed.
            int idx = i_VhdPath.LastIndexOf('.');
            if (idx > 0)
            {
                string ext = i_VhdPath.Substring(idx).ToLower();
                // Only .avhd and .avhdx names are retried. For them the name is checked for a
                // trailing underscore-GUID block, and if one is found the parent disk name is
                // looked up instead.
                if ((ext == ".avhdx") || (ext == ".avhd"))
                {
                    // The suffix is '_' followed by a GUID, 37 characters in total:
                    // "_030FC3DE-F593-40F2-B6C5-073AEBB7A91D".Length == 37
                    const int GUID_LENGTH = 37;
                    // Requires at least one character before the 37-character block, so the
                    // underscore index used below is at least 1.
                    if (i_VhdPath.Length - ext.Length > GUID_LENGTH)
                    {
                        // With s as the index of the underscore, a GUID block has hyphens at s+9,
                        // s+14, s+19 and s+24. The checks run from the last hyphen back to the
                        // underscore, and any mismatch falls through to the warning.
                        if (i_VhdPath[i_VhdPath.Length - ext.Length - GUID_LENGTH + 24] == '-')
                        {
                            if (i_VhdPath[i_VhdPath.Length - ext.Length - GUID_LENGTH + 19] == '-')
                            {
                                if (i_VhdPath[i_VhdPath.Length - ext.Length - GUID_LENGTH + 14] == '-')
                                {
                                    if (i_VhdPath[i_VhdPath.Length - ext.Length - GUID_LENGTH + 9] == '-')
                                    {
                                        if (i_VhdPath[i_VhdPath.Length - ext.Length - GUID_LENGTH] == '_')
                                        {
                                            // Drops the block and the leading a of the extension,
                                            // because ext.Substring(2) of .avhdx is vhdx. So
                                            // c:\vms\disk_<GUID>.avhdx is looked up as
                                            // c:\vms\disk.vhdx.
                                            string requestPath = i_VhdPath.Substring(0, i_VhdPath.Length - ext.Length - GUID_LENGTH) + "." + ext.Substring(2);
                                            if (tryGetVmId(i_ServerName, requestPath, out vmIds, out vhdInfo))
                                            {
                                                return vmsFromGuids(i_Entities, vmIds);
                                            }
                                        }
                                    }
                                }
                            }
                        }


                    }
                }
            }

            printMapErrorInfo(i_VhdPath, i_ServerName);
            return null;
        }

        /// <summary>
        /// Sets Datastores on the VM entities in i_Entities and can add share-host and share
        /// entities to the same set. Entities are first copied into lists, so adding to i_Entities
        /// during the loop does not disturb the iteration. i_TimeSpan is in seconds and sets the
        /// age after which a host's cached data is reloaded when periodic updates are on.
        /// </summary>
        public void MapVmsToDatastores(PropertyRetriever i_PropRetriever, WmiCache i_WmiCache, HashSet<IMoRef> i_Entities, ConnectionHolder i_Connections, int i_TimeSpan)
        {
            using (new TimerLog("Mapping VMs to datastores", Log.Instance))
            {
                TimeSpan customTimeSpan = TimeSpan.FromSeconds(i_TimeSpan);

                List<HvVirtualMachine> vms = new List<HvVirtualMachine>();
                List<HvPhysicalDisk> physDsks = new List<HvPhysicalDisk>();
                List<HvCsvDisk> csvDisks = new List<HvCsvDisk>();
                gatherVmsAndDatastores(i_Entities, vms, physDsks, csvDisks);

                HashSet<string> failedHosts = new HashSet<string>();
                // for each vm look through all the connections and find, which has corresponded vmGuid
                foreach (HvVirtualMachine vm in vms)
                {
                    string hostName = ((HvHost)vm.Host).Name;
                    // Once reading VHD paths for a host has thrown, later VMs on that host are
                    // skipped and keep their previous Datastores. The VM that hit the error gets
                    // an empty array.
                    if (failedHosts.Contains(hostName))
                    {
                        continue;
                    }
                    
                    List<IMoRef> vmDatastores = new List<IMoRef>();
                    VhdVmInfo vhdInfo = null;
                    try
                    {
                        WMIInvoker virtInvoker = i_Connections.GetVirtualizationInvoker(hostName);
                        // Invokers are resolved for each VM, but getHostVhdPaths reuses the host's
                        // cached entry and only refreshes when that entry is missing or outdated.
                        vhdInfo = getHostVhdPaths(virtInvoker, i_Connections.GetInvoker(hostName, WmiNamespace.CIMV2, null), i_WmiCache, customTimeSpan);
                    }
                    catch (Exception ex)
                    {
                        failedHosts.Add(hostName);
                        Log.Instance.Error(ex, "Failed to get host VHD paths for '" + hostName + "'");
                    }
                    if (vhdInfo != null)
                    {
                        tryToFindVmDatastore(i_WmiCache, i_PropRetriever, vhdInfo, vmDatastores, vm, i_Entities, csvDisks, physDsks);
                    }
                    vm.Datastores = vmDatastores.ToArray();
                }
            }
        }

        /// <summary>
        /// Collects a VM's datastores in two passes over one host's cached data. The first pass
        /// takes shares from share paths whose recorded VM GUID equals the VM's (ignoring case).
        /// The second takes CSV or physical disks for each of the VM's own disks. Each datastore
        /// found is also stored on its disk object, and i_Datastores stays free of duplicates.
        /// </summary>
        private void tryToFindVmDatastore(WmiCache i_WmiCache, PropertyRetriever i_PropRetriever, VhdVmInfo i_VhdInfo, List<IMoRef> i_Datastores, HvVirtualMachine i_Vm, HashSet<IMoRef> i_Entities, List<HvCsvDisk> i_CsvDisks, List<HvPhysicalDisk> i_PhysDisks)
        {
            foreach (var pathVmVhd in i_VhdInfo.Shares)
            {
                // Shares keeps only the first VM and disk recorded for a share path, so a path
                // recorded for two VMs is attributed here only to the VM added first.
                if (string.Compare(pathVmVhd.Value.Key, i_Vm.Guid, true) == 0)
                {
                    HvShare share = createShareByVhd(i_WmiCache, i_PropRetriever, i_Vm, pathVmVhd.Key, i_Entities);
                    if (share != null)
                    {
                        if (pathVmVhd.Value.Value != null)
                        {
                            pathVmVhd.Value.Value.Datastore = share;
                        }

                        if (!i_Datastores.Contains(share))
                        {
                            i_Datastores.Add(share);
                        }
                    }
                }
            }

            List<HvVmVhd> vhds;
            if (i_VhdInfo.VhdsByVm.TryGetValue(i_Vm.Guid, out vhds))
            {
                if (null != vhds)
                {
                    foreach (var vhd in vhds)
                    {
                        // A CSV match wins, and a drive letter is tried only when no CSV fits. So
                        // a disk under a CSV mount is not attributed to the physical disk that
                        // holds that drive.
                        IMoRef datastore = findCsvByVhd(i_Vm, vhd.Path, i_CsvDisks);
                        if (datastore == null)
                        {
                            datastore = findPhysDiskByVhd(vhd.Path, i_Vm.Host, i_PhysDisks);
                        }
                        if (datastore != null)
                        {
                            vhd.Datastore = datastore;
                            if (!i_Datastores.Contains(datastore))
                            {
                                i_Datastores.Add(datastore);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits \\host\share\rest into host and share: \\srv\share\vm\d.vhdx gives srv and share,
        /// and \\srv\share, which has no third separator, takes the rest as the share name. It
        /// returns false only when the double-backslash prefix is missing. Otherwise it returns
        /// true even when both outputs stay empty, as for \\srv.
        /// </summary>
        private bool TryParseSharePath(string i_UncPath, out string o_Host, out string o_Name)
        {
            o_Host = string.Empty;
            o_Name = string.Empty;

            if (!i_UncPath.StartsWith(UNC_PREFIX))
            {
                return false;
            }

            int endOfHostNameIndex = i_UncPath.IndexOf('\\', UNC_PREFIX.Length);
            if (endOfHostNameIndex > 0)
            {
                o_Host = i_UncPath.Substring(UNC_PREFIX.Length, endOfHostNameIndex - UNC_PREFIX.Length);
                endOfHostNameIndex++;
                int endOfShareNameIndex = i_UncPath.IndexOf('\\', endOfHostNameIndex);
                if (endOfShareNameIndex <= 0)
                {
                    o_Name = o_Name = i_UncPath.Substring(endOfHostNameIndex);
                }
                else
                {
                    o_Name = i_UncPath.Substring(endOfHostNameIndex, endOfShareNameIndex - endOfHostNameIndex);
                }
            }
            return true;
        }

        /// <summary>
        /// Finds or creates the share-host and share entities for a UNC VHD path and registers the
        /// VM's formatted path on the share. Any exception is swallowed. The caller gets null if
        /// the exception came before a share was found or created, and the share otherwise.
        /// </summary>
        private HvShare createShareByVhd(WmiCache i_WmiCache, PropertyRetriever i_PropRetriever, 
            HvVirtualMachine i_Vm, string i_VhdPath, HashSet<IMoRef> i_Entities)
        {
            HvShare share = null;
            try
            {
                string shareHostName = string.Empty;
                string shareName     = string.Empty;
                TryParseSharePath(i_VhdPath, out shareHostName, out shareName);
                // Only a path that yields both a host name and a share name is treated as a share.
                // Local paths fail the prefix test and leave both empty.
                if (shareHostName.Length > 0 && shareName.Length > 0)
                {
                    HvHost host = i_Vm.Host as HvHost;
                    host.HasShares = true;
                    // Share hosts are placed under the VM host's cluster when the host has one,
                    // and under the host otherwise. The host, and the cluster if there is one, are
                    // flagged HasShares.
                    IMoRef shareHostParent = host;
                    if (host.Cluster != null)
                    {
                        host.Cluster.HasShares = true;
                        shareHostParent = host.Cluster;
                    }

                    IMoRef shareHostMoref;
                    // Entities are looked up by a probe MoRef built from the type name and moref
                    // value, so a share host already added for another VM is reused instead of
                    // duplicated.
                    if (!i_Entities.TryGetValue(new MoRef("HvShareHost", HvShareHost.GetMorefValue(shareHostName)), out shareHostMoref))
                    {
                        shareHostMoref = new HvShareHost(shareHostName, shareHostParent);
                        i_Entities.Add(shareHostMoref);
                    }

                    IMoRef shareMoref = null;
                    if (i_Entities.TryGetValue(new MoRef("HvShare", HvShare.GetMorefValue(shareName, (NamedMoRef)shareHostMoref)), out shareMoref))
                    {
                        share = (HvShare)shareMoref;
                    }
                    else
                    {
                        // Try to find in SCVMM shares, if individual properties are likely to be unavailable.
                        System.Collections.ObjectModel.Collection<PSObject> shares = m_Service.GetEntityManager().ScvmmShares;
                        PSObject scvmmShare = null;
                        if (shares != null)
                        {
                            // An SCVMM share is matched by parsing its SharePath the same way,
                            // comparing host names with HvShareHost.IsNamesEqual and share names
                            // ignoring case. With no list or no match, null is passed to the new
                            // share.
                            scvmmShare = shares.FirstOrDefault(x =>
                            {
                                string shareHost;
                                string share;
                                return TryParseSharePath(x.Properties["SharePath"].Value.ToString(), out shareHost, out share) &&
                                    HvShareHost.IsNamesEqual(shareHost, shareHostName) && string.Compare(share, shareName, true) == 0;
                            });
                        }

                        share = new HvShare(m_Service, i_WmiCache, shareName, (NamedMoRef)shareHostMoref, IsCheckShareHa, 
                            i_PropRetriever, scvmmShare);
                        i_Entities.Add(share);
                    }

                    string uncPath = null;
                    // The share stores the dash form from formatVhdPath, so \\srv\share\d.vhdx
                    // becomes unc-srv-share-d.vhdx; the share-path output is not needed here.
                    share.AddVmVhdPath(i_Vm, formatVhdPath(i_VhdPath, out uncPath));
                }
            }
            catch
            {
            }
            return share;
        }

        /// <summary>
        /// Sorts entities by their Type string into VMs, physical disks and CSV disks; all other
        /// types are ignored.
        /// </summary>
        private void gatherVmsAndDatastores(HashSet<IMoRef> i_Entities, List<HvVirtualMachine> i_Vms, List<HvPhysicalDisk> i_PhysDisks, List<HvCsvDisk> i_CsvDisks)
        {
            foreach (IMoRef entity in i_Entities)
            {
                switch (entity.Type)
                {
                    case "HvVirtualMachine":
                        i_Vms.Add(entity as HvVirtualMachine);
                        break;
                    case "HvPhysicalDisk":
                        i_PhysDisks.Add(entity as HvPhysicalDisk);
                        break;
                    case "HvCsvDisk":
                        i_CsvDisks.Add(entity as HvCsvDisk);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the first CSV disk in the VM's scope whose Path is a directory prefix of the VHD
        /// path, or null if none is.
        /// </summary>
        private IMoRef findCsvByVhd(HvVirtualMachine i_Vm, string i_VhdPath, List<HvCsvDisk> i_CsvDisks)
        {
            IMoRef result = null;
            for (int i = 0; i < i_CsvDisks.Count; i++)
            {
                string cluster = string.Empty;
                string host = string.Empty;
                HvHost h = (HvHost)i_Vm.Host;
                // A CSV owned by a host must belong to the VM's host, and one owned by a cluster
                // must belong to the VM host's cluster; a host without a cluster gets an empty
                // name here. For any other parent type both names stay empty and compare equal, so
                // only the path test decides.
                switch (i_CsvDisks[i].Parent.Type)
                {
                    case "HvHost":
                        cluster = ((HvHost)i_CsvDisks[i].Parent).Name;
                        host = h.Name;
                        break;
                    case "HvCluster":
                        cluster = ((HvCluster)i_CsvDisks[i].Parent).Name;
                        if (h.Cluster != null)
                        {
                            host = h.Cluster.Name;
                        }
                        break;
                }

                if (string.Compare(cluster, host, true) == 0)
                {
                    string basePath = i_CsvDisks[i].Path;
                    // The prefix must be followed by a separator and at least one more character.
                    // With Path C:\ClusterStorage\Volume1, the path
                    // C:\ClusterStorage\Volume1\vm\d.vhdx matches, but
                    // C:\ClusterStorage\Volume10\d.vhdx fails because the next character is 0.
                    if (!string.IsNullOrEmpty(basePath) && i_VhdPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) &&
                        i_VhdPath.Length > basePath.Length + 1)
                    {
                        if (i_VhdPath[basePath.Length] == '\\' || i_VhdPath[basePath.Length] == '/')
                        {
                            result = i_CsvDisks[i];
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Compares the first two characters of the VHD path, such as D: from D:\VMs\a.vhdx, with
        /// the drive letters of disks whose Parent equals the given host, ignoring case. The first
        /// disk with a match is returned, and paths of two characters or fewer return null.
        /// </summary>
        private IMoRef findPhysDiskByVhd(string i_VhdPath, IMoRef i_Host, List<HvPhysicalDisk> i_PhysDisks)
        {
            IMoRef result = null;
            if (i_VhdPath.Length > 2)
            {
                foreach (HvPhysicalDisk disk in i_PhysDisks)
                {
                    if (result != null)
                    {
                        break;
                    }

                    if (i_Host == disk.Parent)
                    {
                        foreach (string letter in disk.DiskLetters)
                        {
                            if (string.Compare(letter, i_VhdPath.Substring(0, 2), true) == 0)
                            {
                                result = disk;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the host's cached VhdVmInfo. When there is no entry, or isVhdCacheOutdated
        /// reports it stale, it refreshes first and reads again under the lock. The result can
        /// still be null when the refresh added nothing for this server, and the caller then leaves
        /// the VM with no datastores.
        /// </summary>
        private VhdVmInfo getHostVhdPaths(WMIInvoker i_VirtInvoker, WMIInvoker i_Cim2Invoker, WmiCache i_WmiCache, TimeSpan i_CacheTimeSpan)
        {
            VhdVmInfo value = null;
            lock (m_Guard)
            {
                
                m_CachedVhds.TryGetValue(i_VirtInvoker.ServerName.ToLower(), out value);
            }


            if (value == null || isVhdCacheOutdated(i_CacheTimeSpan, value))
            {
                refreshVhdInfo(i_VirtInvoker, i_Cim2Invoker, i_WmiCache, null);
                lock (m_Guard)
                {
                    m_CachedVhds.TryGetValue(i_VirtInvoker.ServerName.ToLower(), out value);
                }
            }

            return value;
        }

        /// <summary>
        /// Maps each storage allocation's Parent value to its HostResource paths. refreshVhdInfo
        /// builds it once per V2 refresh, and updateVmVhdInfo2 looks entries up by a resource
        /// setting's __PATH. An allocation without HostResource still gets an empty list, and when
        /// several share one Parent, the last one that has HostResource replaces the earlier list.
        /// </summary>
        private Dictionary<string, List<string>> getHostStorageAllocationMap(WMIInvoker i_Invoker, WmiCache i_WmiCache)
        {
            Dictionary<string, List<string>> m = new Dictionary<string, List<string>>();
            var allocations = i_WmiCache.CacheGetInstances(i_Invoker, "Msvm_StorageAllocationSettingData");
            foreach (ManagementObject allocationObj in allocations)
            {
                if (allocationObj["Parent"] != null)
                {
                    string parent = allocationObj["Parent"].ToString();
                    if (!m.ContainsKey(parent))
                    {
                        m.Add(parent, new List<string>());
                    }
                    if (allocationObj["HostResource"] != null)
                    {
                        m[parent] = new List<string>((string[])allocationObj["HostResource"]);
                    }
                }
            }
            return m;
        }

        /// <summary>
        /// With periodic updates on and a span of 300 seconds, an entry stamped 400 seconds ago is
        /// outdated and one stamped 200 seconds ago is not.
        /// </summary>
        private bool isVhdCacheOutdated(TimeSpan i_CacheTimeSpan, VhdVmInfo i_VhdInfo)
        {
            lock (m_Guard)
            {
                // When UpdateVHdPeriodically  == false -> It is forbidden update cache after first creation.
                return m_IsUpdateVhdPeriodically ? 
                    (DateTime.UtcNow - i_VhdInfo.LastUpdatedTime) > i_CacheTimeSpan : false;
            }
        }

        /// <summary>
        /// Reloads one server's VHD data through the service data loader under the key (server,
        /// empty, vhd), throttled by m_MinUpdateInterval. The loader callback returns a placeholder
        /// object on success and null after logging a failure. The method returns true when the
        /// loader hands back a non-null result, and callers read the cache again in that case.
        /// </summary>
        private bool refreshVhdInfo(WMIInvoker i_VirtInvoker, WMIInvoker i_Cim2Invoker, WmiCache i_WmiCache, VhdVmInfo i_VhdInfo)
        {
            DataLoader.DataLoader.PropertyId propId = new DataLoader.DataLoader.PropertyId(i_VirtInvoker.ServerName, string.Empty, "vhd");
            return m_Service.DataLoader.TryLoadNoWait(propId, m_MinUpdateInterval.Value, () =>
                {
                    using (new TimerLog("Refreshing VHD info for '" + i_VirtInvoker.ServerName + "'", Log.Instance))
                    {
                        try
                        {
                            // Retrieve host StorageAllocation map only for V2 API.
                            Dictionary<string, List<string>> hostStorageMap = null;
                            if (i_VirtInvoker.IsV2)
                            {
                                hostStorageMap = getHostStorageAllocationMap(i_VirtInvoker, i_WmiCache);
                            }

                            // Each VM is updated on its own, and both update methods log and
                            // swallow their own errors, so one bad VM does not stop the rest.
                            // Failures outside them, such as listing the VMs, make the callback
                            // return null.
                            foreach (ManagementObject vmObj in InventoryHelper.GetHostComputers(i_VirtInvoker, i_WmiCache))
                            {
                                if (i_VirtInvoker.IsV2)
                                {
                                    updateVmVhdInfo2(vmObj, i_VirtInvoker, i_Cim2Invoker, i_WmiCache, hostStorageMap);
                                }
                                else
                                {
                                    updateVmVhdInfo(vmObj, i_VirtInvoker, i_Cim2Invoker, i_WmiCache);
                                }
                            }
                            return new object();
                        }
                        catch (Exception ex)
                        {
                            Log.Instance.Error(ex, "Failed to refresh VHD for " + i_VirtInvoker.ServerName);
                            return null;
                        }
                    }
                }) != null;
        }

        /// <summary>
        /// Linear search for the VM entity whose Guid equals i_VmId exactly, a case-sensitive test.
        /// It logs the mapping warning and returns null when none matches.
        /// </summary>
        private IMoRef findVmMoref(IMoRef[] i_Entities, string i_VmId, string i_VhdPath, string i_ServerName)
        {
            foreach (IMoRef e in i_Entities)
            {
                HvVirtualMachine v = e as HvVirtualMachine;
                if (v != null)
                {
                    if (v.Guid == i_VmId)
                    {
                        return e;
                    }
                }
            }
            printMapErrorInfo(i_VhdPath, i_ServerName);
            return null;
        }

        void printMapErrorInfo(string i_VhdPath, string i_ServerName)
        {
            Log.Instance.Warning(String.Format(
                "Failed to map VM by VHD path '{0}' for server '{1}'", i_VhdPath, i_ServerName));
        }

        /// <summary>
        /// Looks up a VM's disks in the server's entry by the lowercased GUID, the form addVhdInfo
        /// stores. It returns true when the VM key exists, even if its list is null. o_Vhds is a
        /// fresh list, or null when absent, so callers can iterate it without the lock, though the
        /// disks inside are shared. o_VhdInfo is set whenever the server entry exists.
        /// </summary>
        private bool tryGetVmVhds(string i_ServerName, string i_VmGuid, out List<HvVmVhd> o_Vhds, out VhdVmInfo o_VhdInfo)
        {
            o_Vhds = null;
            o_VhdInfo = null;
            lock (m_Guard)
            {
                if (m_CachedVhds.TryGetValue(i_ServerName.ToLower(), out o_VhdInfo))
                {
                    List<HvVmVhd> vhds = null;
                    bool result = o_VhdInfo.VhdsByVm.TryGetValue(i_VmGuid.ToLower(), out vhds);
                    if (result && vhds != null)
                    {
                        o_Vhds = new List<HvVmVhd>(vhds);
                    }
                    return result;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the GUID list of the first entry whose key matches the VHD path through
        /// PerfMapping.IsEqualPerfmonInstanceAndObjectName, with both sides lowercased and false as
        /// the last argument. It returns null when nothing matches, and dictionary order decides
        /// which of several matches wins.
        /// </summary>
        private List<string> findVmByVhd(Dictionary<string, List<string>> i_Container, string i_Vhd)
        {
            foreach (var pair in i_Container)
            {
                if (PerfMapping.IsEqualPerfmonInstanceAndObjectName(i_Vhd.ToLower(), pair.Key.ToLower(), false))
                {
                    return pair.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Tries three forms of a performance-counter path against an already formatted cache key
        /// and stops at the first match. The forms are the path with --?- stripped, that path with
        /// a leading -??- also removed, and the raw path run through formatVhdPath. For example,
        /// -??-c:-vms-a.vhdx is compared as c:-vms-a.vhdx in the second step.
        /// </summary>
        public static bool IsEqualVhdPathes(string i_PerfmonPath, string i_FormattedPath)
        {
            string unformattedPath = FormatUncPath(i_PerfmonPath);
            // VHD destination path
            if (PerfMapping.IsEqualPerfmonInstanceAndObjectName(unformattedPath, i_FormattedPath, true))
            {
                return true;
            }

            // VHD destination path
            if (unformattedPath.StartsWith("-??-") && PerfMapping.IsEqualPerfmonInstanceAndObjectName(unformattedPath.Substring(4), i_FormattedPath, true))
            {
                return true;
            }
            // VHD share path
            string sharePath = null;
            unformattedPath = formatVhdPath(i_PerfmonPath, out sharePath);
            if (PerfMapping.IsEqualPerfmonInstanceAndObjectName(unformattedPath, i_FormattedPath, true))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects the VM GUIDs of every cached path of the server that IsEqualVhdPathes matches,
        /// so one counter path can gather GUIDs from several entries. It returns true only when at
        /// least one GUID was found. With ForceResolveDNS the server name is first replaced by its
        /// resolved address, which must then match the name the entry was stored under.
        /// </summary>
        private bool tryGetVmId(string i_ServerName, string i_VhdPath, out List<string> o_VmGuids, out VhdVmInfo o_VhdInfo)
        {
            o_VhdInfo = null;
            lock (m_Guard)
            {
                if (MonitorServiceSettings.ForceResolveDNS)
                {
                    i_ServerName = m_Service.Connections.GetServerAddress(i_ServerName);
                }
                VhdVmInfo vhdVmInfo = null;
                if (m_CachedVhds.TryGetValue(i_ServerName, out vhdVmInfo))
                {
                    o_VhdInfo = vhdVmInfo;

                    o_VmGuids = new List<string>();
                    foreach (KeyValuePair<string, List<string>> path in vhdVmInfo.VhdInfo)
                    {
                        if (IsEqualVhdPathes(i_VhdPath, path.Key.ToLower()))
                        {
                            if (path.Value != null)
                            {
                                o_VmGuids.AddRange(path.Value);
                            }
                        }
                    }
                    return o_VmGuids.Count > 0;
                }
                o_VmGuids = null;
                return false;
            }
        }

        /// <summary>
        /// Files one VHD path under a server, storing paths and GUIDs lowercased. The server
        /// entry's LastUpdatedTime is set only when this method creates that entry; adding to an
        /// existing entry leaves it unchanged.
        /// </summary>
        private void addVhdInfo(string i_ServerName, string i_VhdPath, string i_VmGuid, string i_SharePath, HvVmVhd i_Vhd)
        {
            lock (m_Guard)
            {
                VhdVmInfo vhdVmInfo = null;
                string serverName = i_ServerName.ToLower();
                if (!m_CachedVhds.TryGetValue(serverName, out vhdVmInfo))
                {
                    vhdVmInfo = new VhdVmInfo { LastUpdatedTime = DateTime.UtcNow };
                    m_CachedVhds.Add(serverName, vhdVmInfo);
                }

                string path = i_VhdPath.ToLower();
                List<string> vmGuids;
                if (!vhdVmInfo.VhdInfo.TryGetValue(path, out vmGuids))
                {
                    vmGuids = new List<string>();
                    vhdVmInfo.VhdInfo.Add(path, vmGuids);
                }

                string vmGuidLower = i_VmGuid.ToLower();
                // A GUID is recorded once per path, so repeated refreshes do not grow the list.
                if (!vmGuids.Contains(vmGuidLower))
                {
                    vmGuids.Add(vmGuidLower.ToLower());
                }

                // A null share path means the path was not UNC. For UNC paths only the first VM
                // and disk for that exact path are kept, and later ones are ignored.
                if (i_SharePath != null && !vhdVmInfo.Shares.ContainsKey(i_SharePath))
                {
                    vhdVmInfo.Shares.Add(i_SharePath, new KeyValuePair<string, HvVmVhd>(vmGuidLower, i_Vhd));
                }

                // A disk that failed to construct arrives as null. Its path and share are still
                // recorded above, but no disk object is added for the VM.
                if (null != i_Vhd)
                {
                    List<HvVmVhd> vms;
                    if (!vhdVmInfo.VhdsByVm.TryGetValue(vmGuidLower, out vms))
                    {
                        vms = new List<HvVmVhd>();
                        vhdVmInfo.VhdsByVm[vmGuidLower] = vms;
                    }
                    // Remove older VHD in the case of duplicate path
                    int i = 0;
                    // Matching uses Path with an exact, case-sensitive comparison, and the new
                    // disk always ends up last in the list.
                    while (i < vms.Count)
                    {
                        if (vms[i].Path == i_Vhd.Path)
                        {
                            vms.RemoveAt(i);
                        }
                        else
                        {
                            ++i;
                        }
                    }
                    vms.Add(i_Vhd);
                }
            }
        }

        /// <summary>
        /// Drops a server's whole entry, so the next getHostVhdPaths call for it finds nothing
        /// cached and refreshes.
        /// </summary>
        private void removeServer(string i_ServerName)
        {
            lock (m_Guard)
            {
                m_CachedVhds.Remove(i_ServerName.ToLower());
            }
        }

        private void dumpMo(ManagementObject i_Value)
        {
            foreach (System.Management.PropertyData d in i_Value.Properties)
            {
            }
        }

        /// <summary>
        /// Returns the resource's InstanceID, with an empty value returned as string.Empty.
        /// </summary>
        private string findSettingIdFromResource(ManagementObject i_Recource)
        {
            dumpMo(i_Recource);
            string res = i_Recource["InstanceID"].ToString();
            if (string.IsNullOrEmpty(res))
            {
                return string.Empty;
            }
            return res;
        }

        private void getVirtualHardDiskInfo(WMIInvoker i_VirtInvoker, string i_Path, out Int64 o_FileSize, out Int64 o_MaxFileSize)
        {
            o_FileSize = 0L;
            o_MaxFileSize = 0L;
            ManagementObject imageManagementService = i_VirtInvoker.GetInstance("Msvm_ImageManagementService");
            ManagementBaseObject outParams, inParams;
            inParams = imageManagementService.GetMethodParameters("GetVirtualHardDiskInfo");

            inParams["Path"] = i_Path;

            outParams = imageManagementService.InvokeMethod("GetVirtualHardDiskInfo", inParams, null);

        }

        /// <summary>
        /// Empties a VM's disk list in place before a refresh adds its disks again. The
        /// path-to-GUID and share maps are not touched, and lists already copied by tryGetVmVhds
        /// keep their contents.
        /// </summary>
        private void clearVmVhds(string i_ServerName, string i_VmGuid)
        {
            lock (m_Guard)
            {
                VhdVmInfo vhdVmInfo = null;
                List<HvVmVhd> vhds;
                if (m_CachedVhds.TryGetValue(i_ServerName, out vhdVmInfo) &&
                    vhdVmInfo.VhdsByVm.TryGetValue(i_VmGuid, out vhds))
                {
                    vhds.Clear();
                }
            }
        }

        /// <summary>
        /// V1 model: walks the VM's setting data through Msvm_ElementSettingData and
        /// Msvm_SettingsDefineState, then each setting's resource allocation entries, keeping only
        /// ResourceType 21 with subtype Microsoft Virtual Hard Disk. Every path in Connection is
        /// formatted and filed through addVhdInfo with -1 for both indices. Errors are logged per
        /// disk or per VM.
        /// </summary>
        private void updateVmVhdInfo(ManagementObject i_VmObj, WMIInvoker i_VirtInvoker, WMIInvoker i_Cim2Invoker, WmiCache i_WmiCache)
        {
            string vmName = string.Empty;
            try
            {
                vmName = i_VmObj["ElementName"].ToString();
                string vmGuid = i_VmObj["Name"].ToString();

                clearVmVhds(i_VirtInvoker.ServerName, vmGuid);

                var settingData = i_WmiCache.CacheGetRelated(i_VirtInvoker, i_VmObj,
                    "Msvm_VirtualSystemSettingData",
                    new string[] { "Msvm_ElementSettingData", "Msvm_SettingsDefineState" });
                foreach (ManagementObject setting in settingData)
                {
                    var resources = i_WmiCache.CacheGetRelated(i_VirtInvoker, setting,
                        "Msvm_ResourceAllocationSettingData",
                        new string[] { "Msvm_VirtualSystemSettingDataComponent" });

                    foreach (ManagementObject resource in resources)
                    {
                        ushort type = (ushort)resource["ResourceType"];
                        object subType = resource["ResourceSubType"];
                        if (21 != type || null == subType || subType.ToString() != "Microsoft Virtual Hard Disk")
                        {
                            continue;
                        }

                        object connection = resource["Connection"];
                        if (connection != null)
                        {
                            string[] paths = (string[])connection;
                            foreach (string path in paths)
                            {
                                HvVmVhd vhd = null;
                                string sharePath = null;
                                string formattedVhdPath = formatVhdPath(path, out sharePath);
                                try
                                {
                                    vhd = new HvVmVhd(m_Service, path, formattedVhdPath, -1, -1, setting, i_VirtInvoker, i_Cim2Invoker, i_WmiCache);

                                }
                                catch (Exception ex)
                                {
                                    Log.Instance.Error(ex, "Failed to create VHD " + path);
                                }
                                // Note: in the case of VM moving not all VHD instances are unavailable because VM was moved before, but existent
                                // STIL could contain (is not cleared after destination host is selected), so check path existence and do not fail in this case.
                                addVhdInfo(i_VirtInvoker.ServerName, formattedVhdPath, vmGuid, sharePath, vhd);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.Error(ex, "An error has occurred while updating VHD paths for '" + vmName + "'.");
            }
        }

        /// <summary>
        /// V2 model: restricts the cached resource-allocation query to ResourceType 17. For each
        /// setting reached through Msvm_SettingsDefineState or Msvm_SnapshotOfVirtualSystem, it
        /// keeps the resource settings whose InstanceID, up to the first backslash, equals that
        /// setting's InstanceID. Disk paths come from the storage allocation map, keyed by the
        /// resource's __PATH, and two indices parsed from InstanceID go to each HvVmVhd.
        /// </summary>
        private void updateVmVhdInfo2(ManagementObject i_VmObj, WMIInvoker i_VirtInvoker, WMIInvoker i_Cim2Invoker, WmiCache i_WmiCache, 
            Dictionary<string, List<string>> i_StorageAllocationMap)
        {
            string vmName = string.Empty;
            try
            {
                i_WmiCache.EnsureCustomSelectQuery(i_VirtInvoker, "Msvm_ResourceAllocationSettingData", "SELECT * FROM Msvm_ResourceAllocationSettingData WHERE ResourceType = 17");
                vmName = i_VmObj["ElementName"].ToString();
                string vmGuid = i_VmObj["Name"].ToString();

                clearVmVhds(i_VirtInvoker.ServerName, vmGuid);

                var settingData = i_WmiCache.CacheGetRelated(i_VirtInvoker, i_VmObj,
                    "Msvm_VirtualSystemSettingData",
                    new string[] { "Msvm_SettingsDefineState", "Msvm_SnapshotOfVirtualSystem" });


                foreach (ManagementObject setting in settingData)
                {
                    string selected = setting["InstanceID"].ToString();
                    var lquery = i_WmiCache.CacheGetInstances(i_VirtInvoker, "Msvm_ResourceAllocationSettingData");
                    foreach (ManagementObject resourceSetting in lquery)
                    {
                        string instanceId = resourceSetting["InstanceID"].ToString();
                        var i = instanceId.IndexOf('\\');
                        // A resource setting whose InstanceID contains no backslash adds nothing,
                        // because all the work sits inside this branch.
                        if (i >= 0)
                        {
                            string first = instanceId.Substring(0, i);
                            if (selected != first)
                            {
                                continue;
                            }

                            int firstIdx = -1;
                            int secondIdx = -1;
                            string id = ((ManagementBaseObject) resourceSetting)["InstanceID"].ToString();
                            var lastBackSlash = id.LastIndexOf('\\');
                            var secondSlash = -1;
                            var threeSlash = -1;

                            if(lastBackSlash > 0){
                                secondSlash = id.LastIndexOf('\\',lastBackSlash-1);
                            }
                            if(secondSlash > 0){
                                threeSlash = id.LastIndexOf('\\',secondSlash-1);
                            }

                            // The indices are the two segments before the last one, and each stays
                            // -1 unless it parses as an int. For an id ending \<GUID>\0\2 the
                            // first of those segments is the GUID, so firstIdx stays -1 and
                            // secondIdx is 0; for one ending \0\1\1 they are 0 and 1. With fewer
                            // than three backslashes both stay -1.
                            if(lastBackSlash > 0 && secondSlash > 0 && threeSlash > 0){
                                // "Microsoft:7D492D82-9AA0-42ED-BA69-EA937C2175B4\d6490ffe-0fdc-49a6-9b80-a67297c980a1\0\2"
                                // "Microsoft:8C445666-2EF6-42B7-BDB4-97E6D5DECBB0\e7bfd579-c501-48ea-b912-8cb33bf18166\0\1\1"
                                if(!int.TryParse(id.Substring(threeSlash+1, secondSlash-threeSlash-1), out firstIdx)) {
                                    firstIdx = -1;
                                }

                                if(!int.TryParse(id.Substring(secondSlash+1, lastBackSlash-secondSlash-1), out secondIdx)) {
                                    secondIdx = -1;
                                }

                            }
                            // A resource setting with no allocation entry under its __PATH
                            // contributes no disks.
                            if (i_StorageAllocationMap.ContainsKey(resourceSetting["__PATH"].ToString()))
                            {
                                foreach (string path in i_StorageAllocationMap[resourceSetting["__PATH"].ToString()])
                                {
                                    HvVmVhd vhd = null;
                                    string sharePath = null;
                                    string formattedVhdPath = formatVhdPath(path, out sharePath);
                                    try
                                    {
                                        vhd = new HvVmVhd(m_Service, path, formattedVhdPath, firstIdx, secondIdx, setting, i_VirtInvoker, i_Cim2Invoker, i_WmiCache);
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Instance.Error(ex, "Failed to create VHD " + path);
                                    }
                                    // Note: in the case of VM moving not all VHD instances are unavailable because VM was moved before, but existent
                                    // STIL could contain (is not cleared after destination host is selected), so check path existence and do not fail in this case.
                                    addVhdInfo(i_VirtInvoker.ServerName, formattedVhdPath, vmGuid, sharePath, vhd);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.Error(ex, "An error has occurred while updating VHD paths for '" + vmName + "'.");
            }
        }

        /// <summary>
        /// Two backslash characters, the start of a UNC path.
        /// </summary>
        const string UNC_PREFIX = "\\\\";

        /// <summary>
        /// Turns a VHD path into the lowercase dash form used as a cache key, with every backslash
        /// becoming a hyphen, so C:\VMs\a.vhdx becomes c:-vms-a.vhdx. A \\?\ path first has its
        /// double backslashes replaced by \?, so \\?\C:\VMs\a.vhdx ends as -??-c:-vms-a.vhdx. Other
        /// UNC paths become unc- plus the rest, such as unc-srv-share-d.vhdx, and only these set
        /// o_SharePath to the original path.
        /// </summary>
        private static string formatVhdPath(string i_VhdPath, out string o_SharePath)
        {
            o_SharePath = null;
            string path = i_VhdPath;
            if (i_VhdPath.StartsWith(@"\\?\"))
            {
                path = i_VhdPath.Replace(UNC_PREFIX, @"\?");
            }
            else
            {
                if (i_VhdPath.StartsWith(UNC_PREFIX))
                {
                    o_SharePath = i_VhdPath;
                    path = i_VhdPath.Remove(0, UNC_PREFIX.Length);
                    path = path.Insert(0, @"unc-");
                }
            }
            // turn the path into something that will match our path template
            path = path.Replace('\\', '-').ToLower();
            return path;
        }
    }
}
