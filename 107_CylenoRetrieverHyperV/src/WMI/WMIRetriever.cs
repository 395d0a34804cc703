/*
 * Collects Hyper-V inventory over WMI, either from a failover cluster or from a single host, and
 * passes objects and the links between them to a DataCreator. RetrieveClusterInventory and
 * RetrieveHostInventory both call Reset and ClearLinksFromVmsToHosts. They then pass each host
 * through retrieveHostInventory and AddHostVms, and finally flush the collected VM-to-host links.
 * For each virtual drive, AddHostVms tries an SMB share first, then a cluster shared volume, then
 * a local logical disk. It also links VM network adapters to host networks. Assigning Clusters
 * sets which clusters VMs are matched against and resets the lazily built CSV list, and progress
 * goes through a PercentCounter that forwards to the OnProgress and OnWarning events.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Management.Automation;
using System.Text;
using System.IO;

using Utilities;
using Utilities.Extensions;

using DataSets;

using Cyleno.Retriever.WMI;
using Cyleno.Retriever.HyperV.WMI.Extensions;
using Cyleno.Retriever.HyperV.WMI.Inventory;
using Cyleno.Retriever.HyperV.WMI.Inventory.Network;
using Cyleno.Retriever.HyperV.SCVMM;

namespace Cyleno.Retriever.HyperV.WMI
{
   public partial class WMIRetriever
   {
      bool _cancel;

      /// <summary>
      /// Receives every object and link produced here. It is set once in the constructor and shared
      /// by all retrievals.
      /// </summary>
      DataCreator _creator;
      /// <summary>
      /// Holds the credentials, the SCVMM server name, the invoker factory and the WMI cache. It is
      /// handed to every Cluster and Host created here, so they all share one cache.
      /// </summary>
      WMIHelper _wmiHelper;

      /// <summary>
      /// Replaced by Reset, so percentages start over for each retrieval. Clusters and hosts keep
      /// the counter that was current when they were created.
      /// </summary>
      PercentCounter _percentCounter;

      /// <summary>
      /// ShareHelpers already created during the current retrieval. Each one is reused for every
      /// drive on the same share, and Reset empties the list.
      /// </summary>
      IList<ShareHelper> _shareHelpers;

      IEnumerable<Cluster> _clusters;
      /// <summary>
      /// Maps a VM key to the key of the first host that reported it. It stays null until
      /// ClearLinksFromVmsToHosts runs, so that call must come before AddHostVms.
      /// </summary>
      Dictionary<string, string> _vmToHostDict;

      /// <summary>
      /// Reset runs before anything else so the counter and share list exist. ExcludedHosts is then
      /// stored through its setter, which lowercases a copy.
      /// </summary>
      public WMIRetriever(Credentials credentials, DataCreator creator, List<string> excludedHosts)
      {
         _wmiHelper = new WMIHelper(credentials);
         _creator = creator;
         Reset();
         ExcludedHosts = excludedHosts;
      }

      /// <summary>
      /// Forwards to the shared helper, so the value affects every object built with that helper.
      /// </summary>
      public string ScvmmServerName
      {
         get
         {
            return _wmiHelper.ScvmmServerName;
         }
         set
         {
            _wmiHelper.ScvmmServerName = value;
         }
      }

      List<string> m_ExcludedHosts;
      /// <summary>
      /// The setter stores a lowercased copy, and a null value gives an empty list, which lets
      /// callers compare with key.ToLower(). A null entry in the value makes ToLower throw. Strings
      /// added later through the getter's list are not lowercased.
      /// </summary>
      public List<string> ExcludedHosts
      {
         get
         {
            return m_ExcludedHosts;
         }
         set
         {
            m_ExcludedHosts = new List<string>();
            if (value != null)
            {
               foreach(string s in value)
               {
                  m_ExcludedHosts.Add(s.ToLower());
               }
            }
         }
      }
      /// <summary>
      /// Setting clusters drops the cached CSV list, so the next read of CSVs rebuilds it from the
      /// new clusters.
      /// </summary>
      public IEnumerable<Cluster> Clusters
      {
         get
         {
            return _clusters;
         }
         set
         {
            _clusters = value;
            _csvs = null;
         }
      }

      public event SessionProgressEventHandler OnProgress;
      public event SessionProgressEventHandler OnWarning;

      public PropertiesRetriever Root { get; set; }

      /// <summary>
      /// requires _clusters to be already set
      /// </summary>
      IEnumerable<ClusterDiskPartition> _csvs;
      /// <summary>
      /// Built on the first read while Clusters is non-null and then reused. It holds the logical
      /// disks of shared storages only. It is null when Clusters is null and empty when no storage
      /// is shared.
      /// </summary>
      IEnumerable<ClusterDiskPartition> CSVs
      {
         get
         {
            if (Clusters != null && _csvs == null)
            {
               _csvs = new List<ClusterDiskPartition>();
               foreach (Cluster c in Clusters)
               {
                  foreach (ClusterStorage s in c.Storages)
                  {
                     if (s.LogicalDisks != null && s.IsShared)
                     {
                        ((List<ClusterDiskPartition>)_csvs).AddRange(s.LogicalDisks);
                     }
                  }
               }
            }
            return _csvs;
         }
      }

      /// <summary>
      /// Logs request and hit counts of the shared WMI cache for instance and related-object
      /// lookups.
      /// </summary>
      ~WMIRetriever()
      {
         BaseLog.WriteDebug("Retriever.HyperV.Wmi.Cache statistics (req/hits): GetInstances: {0}/{1}, GetRelated: {2}/{3}",
                         _wmiHelper.Cache.Stats.countGetInst, _wmiHelper.Cache.Stats.countGetInstHits,
                         _wmiHelper.Cache.Stats.countGetRel, _wmiHelper.Cache.Stats.countGetRelHits);
      }

      /// <summary>
      /// Success means only that CheckConnection did not throw. A failure comes back as an
      /// exception, never as false.
      /// </summary>
      public bool TestHostConnection(string hostFullName)
      {
         //parentClusterKey isn't used to create host instance for checking connection
         Host testHostInstance = new Host(hostFullName, null, null, null, -1, _wmiHelper, null);
         testHostInstance.CheckConnection();
         return true;
      }

      /// <summary>
      /// True when the cluster namespace answers with at least one MSCluster_Cluster instance.
      /// Throws when the server has no cluster namespace.
      /// </summary>
      public bool TestClusterConnection(string clusterName)
      {
         WMIInvoker invoker = getClusterInvoker(clusterName);

         var cls = invoker.GetInstances("MSCluster_Cluster");
         return cls.Count > 0;
      }

      /// <summary>
      /// Reads MSCluster_Cluster through the cache. When no instance comes back the result is null,
      /// and with several instances the last one wins. Errors are logged and rethrown.
      /// </summary>
      public Cluster GetCluster(string clusterName, string guid)
      {
         Cluster cr = null;

         try
         {
            BaseLog.WriteInfo("Trying to retrieve cluster {0}", clusterName);

            WMIInvoker invoker = getClusterInvoker(clusterName);

            IEnumerable<ManagementObject> msclusterObjs = _wmiHelper.Cache.CacheGetInstances(invoker, "MSCluster_Cluster");

            foreach (ManagementObject o in msclusterObjs)
            {
               cr = new Cluster(clusterName, guid, o, _wmiHelper, _percentCounter);
               cr.OnWarning += propertiesRetrieverWarning;
            }

            BaseLog.WriteInfo("Retrieving cluster {0} was successful.", clusterName);
         }
         catch (Exception ex)
         {
            BaseLog.WriteError(string.Format("Failed to retrieve cluster {0}", clusterName), ex);
            throw;
         }
         return cr;
      }

      /// <summary>
      /// Checks that root\mscluster exists before asking for an invoker, so a non-cluster server
      /// fails with a clear message.
      /// </summary>
      WMIInvoker getClusterInvoker(string clusterName)
      {
         if (!WMIInvoker.IsNamespaceExist(clusterName, _wmiHelper.Creds, "root\\mscluster"))
         {
            throw new Exception("Specified server is not a Failover Cluster");
         }

         return _wmiHelper.GetInvoker(clusterName, "root\\mscluster");
      }

      /// <summary>
      /// A null state becomes -1. The host's warnings are forwarded to OnWarning.
      /// </summary>
      public Host GetHost(
         string hostName,
         string domainName,
         string parentKey,
         string guid,
         int? state)
      {
         Host host = new Host(hostName, domainName, parentKey, guid, state == null ? -1 : (int)state,_wmiHelper, _percentCounter);
         host.OnWarning += propertiesRetrieverWarning;
         return host;
      }

      /// <summary>
      /// A host whose state no cluster reports.
      /// </summary>
      public Host GetHost(string hostName, string domainName, string parentKey, string guid)
      {
         return GetHost(hostName, domainName, parentKey, guid, null);
      }

      /// <summary>
      /// Progress weighting: 5 before and 5 after reading the cluster, then 95 per host, which
      /// equals 5+30+0+60 from retrieveHostInventory. For 3 hosts that appends 285. A null cluster
      /// returns before any host is touched.
      /// </summary>
      public void RetrieveClusterInventory(string clusterName)
      {
         Reset();
         _percentCounter.Progress(string.Format("Retrieving cluster data from cluster {0}", clusterName), 5, out _cancel);
         Cluster cr = GetCluster(clusterName, string.Empty);
         if (cr == null)
         {
            return;
         }
         Root = cr;
         cr.AddObjectWithProperties(_creator);
         _percentCounter.Progress(string.Format("Retrieving cluster data from cluster {0} was successful.", clusterName), 5, out _cancel);
         // Assigned before the host loop so AddHostVms can match VMs to this cluster and find its
         // CSVs.
         Clusters = new Cluster[] { cr };
         _percentCounter.AppendTotal(cr.ClusterHosts.Count * 95);
         
         ClearLinksFromVmsToHosts();

         foreach (Host host in cr.ClusterHosts)
         {
            if (host == null)
               continue;

            // The key is lowercased to match the lowercased ExcludedHosts entries.
            string key = ObjectKeyGenerator.GenerateHVHostKey(host.FullName, host.ParentKey);
            if (key != null && ExcludedHosts.Contains(key.ToLower()))
            {
               bool cancel;
               progress(string.Format("{0} excluded. Nothing to do.", host.FullName), 0, out cancel);
            }
            else
            {
               try
               {
                  BaseLog.WriteInfo("Retrieveng data from host {0}", host.FullName);
                  retrieveHostInventory(host);
                  BaseLog.WriteInfo("Retrieveng data from host {0} was successful.", host.FullName);
                  // Runs only when retrieveHostInventory did not throw. A failing host becomes a
                  // warning and the loop moves on to the next host.
                  BindHostToCluster(cr, host);
               }
               catch (Exception ex)
               {
                  string msg = string.Format("Failed to retrieve data from host {0}", host.FullName);
                  BaseLog.WriteError(msg, ex);
                  bool cancel;
                  _percentCounter.Warning(msg, 0, out cancel);
               }
            }
         }

         // Flushed after all hosts, so a VM reported by several cluster nodes is linked only to
         // the first host recorded.
         AddLinksFromVmsToHosts();
      }

      /// <summary>
      /// Binds a host to a cluster even when the host is missing from the cluster's host list; that
      /// case is only logged with the known host names. Setting ParentCluster is what later makes
      /// share, CSV and local-path checks use the cluster.
      /// </summary>
      public void BindHostToCluster(Cluster cluster, Host host)
      {
         if (cluster == null || host == null || cluster.ClusterHosts == null)
         {
            return;
         }
         try
         {
            if (cluster.ClusterHosts.Find(h => string.Compare(h.FullName, host.FullName, true) == 0) == null)
            {
               BaseLog.WriteWarn("Cluster: {0}. Can not find host by full name: {1}", cluster.Name, host.FullName);
               StringBuilder sb = new StringBuilder();
               sb.AppendLine("Cluster "+Utils.StrToNotNullStr(cluster.Name)+" hosts:");
               foreach (Host h in cluster.ClusterHosts)
               {
                  sb.AppendLine(h.FullName);
               }
               BaseLog.WriteInfo(sb.ToString());
            }

            BaseLog.WriteInfo("Bind host {0} to cluster {1}", host.Name, cluster.Name);

            host.ParentCluster = cluster;
            _creator.AddLinkProperty(cluster.Key, host.Key, cluster.Type, host.Type);

            // Network linking has its own try block, so a failure here leaves the cluster-host
            // link already added.
            try
            {
               if (host.Networks != null && cluster.Networks != null)
               {
                  BaseLog.WriteInfo("Linking host networks to cluster networks");

                  foreach (HostNetwork hn in host.Networks)
                  {
                     foreach (ClusterNetwork cn in cluster.Networks)
                     {
                        if (cn.Interfaces != null)
                        {
                           foreach (ClusterNetworkInterface i in cn.Interfaces)
                           {
                              bool isMatch = false;

                              // Tries every host network against every cluster network interface.
                              // Hosts at 2012 or higher match on the host network's external
                              // interface, older hosts on its name.
                              if (host.IsWin2012OrHigher)
                              {
                                 isMatch = i.MatchByVirtualSwitch2012(host.Name, hn.ExternalInterface);
                              }
                              else //win 2008
                              {
                                 isMatch = i.MatchByVirtualSwitch(host.Name, hn.Name);
                              }

                              if (isMatch)
                              {
                                 _creator.AddLinkProperty(
                                    cn.Key,
                                    hn.Key,
                                    cn.Type,
                                    hn.Type);
                              }
                           }
                        }
                     }
                  }
                  BaseLog.WriteInfo("Linking host networks to cluster networks was successful.");
               }
            }
            catch (Exception ex)
            {
               BaseLog.WriteError("Failed to link host network to cluster network", ex);
            }

            BaseLog.WriteInfo("Bind host{0} to cluster {1} has been completed", host.Name, cluster.Name);
         }
         catch (Exception ex)
         {
            BaseLog.WriteError(string.Format("Failed to bind host {0} to cluster {1}", host.Name, cluster.Name), ex);
         }
      }

      /// <summary>
      /// Reports no cancel when nobody subscribes to OnProgress.
      /// </summary>
      void progress(string message, int p, out bool cancel)
      {
         cancel = false;
         if (OnProgress != null)
         {
            OnProgress(message, p, out cancel);
         }
      }

      /// <summary>
      /// Reports no cancel when nobody subscribes to OnWarning.
      /// </summary>
      void warning(string message, int p, out bool cancel)
      {
         cancel = false;
         if (OnWarning != null)
         {
            OnWarning(message, p, out cancel);
         }
      }

      /// <summary>
      /// Adapts single-message warnings from clusters and hosts to OnWarning with 0 percent and
      /// ignores the cancel answer.
      /// </summary>
      void propertiesRetrieverWarning(string message)
      {
         if (OnWarning != null)
         {
            bool cancel;
            OnWarning(message, 0, out cancel);
         }
      }

      /// <summary>
      /// CheckConnection comes first so an unreachable host throws before anything is added to the
      /// creator. The progress steps add up to 95, the per-host share appended in cluster mode.
      /// </summary>
      void retrieveHostInventory(Host h)
      {
         h.CheckConnection();

         _percentCounter.Progress(string.Format("Retrieving host data from host {0}", h.FullName), 5, out _cancel);
         
         h.AddObjectWithProperties(_creator);

         _percentCounter.Progress(string.Format("Retrieving host data from host {0} has been completed", h.FullName), 30, out _cancel);
         _percentCounter.Progress(string.Format("Retrieving virtual machines from host: {0}", h.FullName), 0, out _cancel);
                  
         AddHostVms(h, null, null);
         _percentCounter.Progress(string.Format("Retrieving virtual machines from host: {0} has been completed", h.FullName), 60, out _cancel);
      }

      /// <summary>
      /// Starts a fresh counter wired to this object's events and forgets share helpers. The WMI
      /// cache is kept; ClearCache empties it separately.
      /// </summary>
      public void Reset()
      {
         _percentCounter = new PercentCounter();
         _percentCounter.OnProgress = progress;
         _percentCounter.OnWarning = warning;

         _shareHelpers = new List<ShareHelper>();
      }

      public void ClearCache()
      {
         // Empties the shared WMI cache used by every invoker from the helper.
         _wmiHelper.Cache.Reset();
      }

      /// <summary>
      /// Standalone mode: Clusters is nulled, so CSVs is null, no VM is matched to a cluster, and
      /// isLocalHostPath returns false. Unlike cluster mode, a retrieval exception propagates here
      /// and the VM-to-host links are not flushed.
      /// </summary>
      public void RetrieveHostInventory(string hostName)
      {
         Reset();

         Clusters = null;

         // The exclusion key is built from the full name with no domain or parent, then lowercased
         // like the excluded list.
         string hostFullName = Host.CreateFullName(hostName, null);
         string key = ObjectKeyGenerator.GenerateHVHostKey(hostFullName, null);
         if (key != null && ExcludedHosts.Contains(key.ToLower()))
         {
            bool cancel;
            progress(string.Format("{0} excluded. Nothing to do.", hostFullName),0, out cancel);
            return;
         }
         
         Host host = GetHost(hostName, null, null, null, null);
         Root = host;
         ClearLinksFromVmsToHosts();
         retrieveHostInventory(host);
         AddLinksFromVmsToHosts();
      }

      /// <summary>
      /// Returns the cluster when the VM's host belongs to one, otherwise the host. Returns null
      /// when the VM's parent is not a Host.
      /// </summary>
      PropertiesRetriever getShareHostParent(VM vm)
      {
         Host host = vm.Parent as Host;
         if (host != null && host.ParentCluster != null)
         {
            return host.ParentCluster;
         }
         return host;
      }

      /// <summary>
      /// Handles only UNC paths starting with two backslashes. The ShareHelper for the path and
      /// parent is reused or created. Then the share host, the share, the VM and the drive are
      /// linked. Errors are logged and give false, so the caller goes on to the CSV and local disk
      /// checks.
      /// </summary>
      bool tryConnectToSmbShareHost(VM vmpr, VirtualDrive vd)
      {
         string path = vd.Properties[VIPropType.HV_VD_Path].ToString();

         if (string.IsNullOrEmpty(path))
            return false;

         if (path.StartsWith("\\\\"))
         {
            try
            {
               PropertiesRetriever parent = getShareHostParent(vmpr);
               ShareHelper shareHelper = _shareHelpers.GetShareHelper(path, parent);
               if (shareHelper == null)
               {
                  shareHelper = new ShareHelper(path, parent);
                  _shareHelpers.Add(shareHelper);
               }
               shareHelper.ShareHost.AddObjectWithProperties(_creator);
               shareHelper.Share.AddObjectWithProperties(_creator);
               _creator.AddLinkProperty(shareHelper.ShareHost.Key, shareHelper.Share.Key, shareHelper.ShareHost.Type, shareHelper.Share.Type);
               _creator.AddLinkProperty(shareHelper.ShareHost.Key, vmpr.Key, shareHelper.ShareHost.Type, vmpr.Type);
               BaseLog.WriteInfo("Link virtual drive {0} to share {1}", vd.Name, shareHelper.Share.Name);
               _creator.AddLinkProperty(shareHelper.Share.Key, vd.Key, shareHelper.Share.Type, vd.Type);
               _creator.AddLinkProperty(shareHelper.Share.Key, vmpr.Key, shareHelper.Share.Type, vmpr.Type);
               return true;
            }
            catch (Exception ex)
            {
               BaseLog.WriteError("Failed to connect vm share host", ex);
            }
         }
         return false;
      }

      /// <summary>
      /// Gives false when no CSV list exists. Otherwise the first CSV of the VM host's cluster
      /// whose name prefixes the drive path gets linked to both the drive and the VM.
      /// </summary>
      bool tryConnectToCsv(VM vmpr, VirtualDrive vd)
      {
         if (CSVs == null)
         {
            return false;
         }

         string path = vd.Properties[VIPropType.HV_VD_Path].ToString();

         if (string.IsNullOrEmpty(path))
            return false;

         foreach (ClusterDiskPartition disk in CSVs)
         {
            Host h = vmpr.Parent as Host;

            // A trailing separator is appended so that Volume1\ does not match
            // C:\ClusterStorage\Volume10\a.vhdx, while C:\ClusterStorage\Volume1\a.vhdx still
            // matches. Both sides are lowercased.
            string diskpath = disk.Name.ToLower();
            if (!diskpath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
               diskpath += Path.DirectorySeparatorChar;
            }

            // The disk's grandparent name must suit the host's cluster name, so CSVs of other
            // clusters are ignored.
            if (disk.Parent != null && disk.Parent.Parent != null
               && vmpr.Parent != null
               && h != null && h.ParentCluster != null
               && StringExtension.Suited(h.ParentCluster.Name, disk.Parent.Parent.Name) &&
               path.ToLower().StartsWith(diskpath))
            {
               BaseLog.WriteInfo("Link virtual drive {0} to csv {1}", vd.Name, disk.Name);
               _creator.AddLinkProperty(disk.Key, vd.Key, disk.Type, vd.Type);
               _creator.AddLinkProperty(disk.Key, vmpr.Key, disk.Type, vmpr.Type);
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// True only for a non-empty, non-UNC path that lies under none of the host cluster's CSVs.
      /// Empty paths, a missing CSV list and UNC paths give false. Example: D:\VMs\paging is local,
      /// while C:\ClusterStorage\Volume1\paging is not when Volume1 belongs to the host's cluster.
      /// </summary>
      bool isLocalHostPath(Host vmHost, string path)
      {
         if (string.IsNullOrEmpty(path) || CSVs == null)
            return false;

         if (path.StartsWith("\\\\"))
            return false;

         foreach (ClusterDiskPartition ldr in CSVs)
         {

            string clpath = ldr.Name.ToLower();
            if (!clpath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
               clpath += Path.DirectorySeparatorChar;
            }

            if (ldr.Parent != null && ldr.Parent.Parent != null
               && vmHost != null && vmHost.ParentCluster != null
               && StringExtension.Suited(vmHost.ParentCluster.Name, ldr.Parent.Parent.Name)
               && path.ToLower().StartsWith(clpath))
            {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// The first host recorded for a VM wins. Later hosts reporting the same VM key are only
      /// logged.
      /// </summary>
      void addVmToHostLink(string vmKey, string hostKey)
      {
         if (!_vmToHostDict.ContainsKey(vmKey))
         {
            BaseLog.WriteDebug($"Link vm {vmKey} to host {hostKey}");
            _vmToHostDict.Add(vmKey, hostKey);
         }
         else
         {
            BaseLog.WriteInfo($"Vm {vmKey} will not be connected to host {hostKey} because it is alreadey linked to host {_vmToHostDict[vmKey]}");
         }
      }
      
      /// <summary>
      /// Must run before AddHostVms, since that method adds to this dictionary.
      /// </summary>
      public void ClearLinksFromVmsToHosts()
      {
         BaseLog.WriteInfo("Clear links from vms to hosts");
         _vmToHostDict = new Dictionary<string, string>();
      }

      /// <summary>
      /// Adds one host-to-VM link per recorded VM, with the host as parent. An exception stops the
      /// remaining links and is only logged. The dictionary is not cleared here.
      /// </summary>
      public void AddLinksFromVmsToHosts()
      {
         BaseLog.WriteInfo("Linking vms to hosts");
         try
         {
            foreach(var link in _vmToHostDict)
            {
               _creator.AddLinkProperty(link.Value, link.Key, VIObjectType.HV_Host, VIObjectType.HV_VirtualMachine);
            }
         }
         catch(Exception ex)
         {
            BaseLog.WriteError("Failed to link vms to hosts", ex);
         }
         BaseLog.WriteInfo("Linking vms to hosts completed");
      }

      /// <summary>
      /// For each non-excluded VM it finds the cluster, merges SCVMM data, sets LocalConfig, adds
      /// the VM, then links it to its host, cluster, networks and storage. psVms is keyed by the
      /// VM's SCVMM_Key. Excluded VMs are gathered into one log entry.
      /// </summary>
      public void AddHostVms(Host host, Dictionary<string, PSObject> psVms = null, CustomPropertyManager customPropertyManager = null)
      {
         StringBuilder excludedVms = new StringBuilder();
         foreach (VM vm in host.VirtualMachines)
         {
            if (ExcludedVMs.Contains(vm.Key))
            {
               excludedVms.AppendLine($"Name: '{vm.Name}'; Key: '{vm.Key}'.");
               continue;
            }

            Cluster parentCluster = null;
            if (Clusters != null)
            {
               // VMId is compared case-insensitively with each cluster's VM GUIDs. The break
               // leaves only the GUID loop, so a later cluster listing the same GUID replaces an
               // earlier match.
               foreach (Cluster test in Clusters)
               {
                  if (test.ClusterVmGuids != null && vm.VMId != null)
                  {
                     foreach (System.Guid guid in test.ClusterVmGuids)
                     {
                        if (string.Compare(guid.ToString(), vm.VMId, true) == 0)
                        {
                           parentCluster = test;
                           vm.ClusterName = test.Name;
                           break;
                        }
                     }
                  }
               }
            }

            PSObject psVm = null;
            // A VM missing from psVms only produces a warning. Errors reading ID or Tag are logged
            // and leave psVm set.
            if (psVms != null && !string.IsNullOrEmpty(vm.SCVMM_Key) )
            {
               if (psVms.TryGetValue(vm.SCVMM_Key, out psVm))
               {
                  try
                  {
                     vm.SCVMMId = psVm.Properties["ID"].Value.ToString();
                     object ret = psVm.TryGetValue("Tag");
                     vm.SCVMMTag = ret != null ? ret.ToString() : null;
                  }
                  catch (Exception ex)
                  {
                     BaseLog.WriteError(string.Format("Failed to retrieve properties for virtual machine {1} on host {0} from SCVMM", host.FullName, vm.Key), ex);
                  }
               }
               else
               {
                  BaseLog.WriteWarn(string.Format("Failed to retrieve virtual machine {0} information from SCVMM {1}", vm.Key, vm.SCVMM_Key));
               }
            }

            // Set before the VM is added so the flag is part of its properties. It is true when
            // the smart paging or checkpoint path is neither UNC nor on a CSV of the host's
            // cluster.
            if (host.IsWin2012OrHigher)
            {
               bool isSmartPagingOnHost = isLocalHostPath(host, vm.SmartPagingPath)
                  || isLocalHostPath(host, vm.CheckPointPath);
               vm.LocalConfig = isSmartPagingOnHost;
            }

            vm.AddObjectWithProperties(_creator);

            addVmToHostLink(vm.Key, host.Key);
            // Custom properties need an SCVMM object and a manager that does not report Is2008. A
            // failure is logged and the VM's other links still follow.
            if (psVm != null && customPropertyManager != null && !customPropertyManager.Is2008)
            {
               try
               {
                  BaseLog.WriteInfo("Retrieving custom properties for virtual machine {1} on host {0}", host.FullName, vm.Key);
                  customPropertyManager.RetrieveCustomPropertyForObject(psVm, vm.Key, _creator);
                  BaseLog.WriteInfo("Retrieving custom properties for virtual machine {1} on host {0} was successful.", host.FullName, vm.Key);
               }
               catch (Exception ex)
               {
                  BaseLog.WriteError(string.Format("Failed to retrieve custom properties for virtual machine {1} on host {0}", host.FullName, vm.Key), ex);
               }
            }

            if (parentCluster != null)
            {
               _creator.AddLinkProperty(parentCluster.Key, vm.Key, parentCluster.Type, vm.Type);
            }

            if (vm.Networks != null)
            {
               try
               {
                  BaseLog.WriteInfo("Linking VM networks (VM {0}) to host network (host {1})", vm.Name, host.Name);

                  int linked = 0;
                  // Each connection is a WMI port path. It is resolved through the host to the
                  // host network that owns the port, and empty entries are skipped.
                  foreach (VMNetwork vmn in vm.Networks)
                  {
                     foreach (string np in vmn.Connections)
                     {
                        if (string.IsNullOrEmpty(np))
                        {
                           continue;
                        }
                        HostNetwork hostN = host.GetNetworkByPortWmiPath(np);
                        if (hostN != null)
                        {
                           _creator.AddLinkProperty(
                              hostN.Key,
                              vmn.Key,
                              hostN.Type,
                              vmn.Type);
                           linked++;
                        }
                     }
                  }

                  BaseLog.WriteInfo("{0} VM networks (VM {1}) has been linked to host network (host {2})", linked, vm.Name, host.Name);
               }
               catch (Exception ex)
               {
                  BaseLog.WriteError(string.Format("Failed to link VM network (VM {0}) to host network (host {1})", vm.Name, host.Name), ex);
               }
            }

            if (vm.Drives != null)
            {
               try
               {
                  BaseLog.WriteInfo("Linking virtual drives of vm {0} to logical disk from host {1}", vm.Name, host.Name);
                  int linked = 0;
                  foreach (VirtualDrive vd in vm.Drives)
                  {
                     // Drives are tried in order: SMB share, then CSV, then a local logical disk.
                     // The first that succeeds ends the drive's processing.
                     if (vd.ResourceType == 15 || vd.ResourceType == 16) continue;

                     if (!vd.Properties.ContainsKey(VIPropType.HV_VD_Path))
                        continue;

                     string path = vd.Properties[VIPropType.HV_VD_Path].ToString();

                     if (string.IsNullOrEmpty(path))
                        continue;

                     if (tryConnectToSmbShareHost(vm, vd))
                        continue;

                     if (tryConnectToCsv(vm, vd))
                        continue;

                     // The path root without backslashes gives the drive name, for example
                     // D:\VMs\a.vhdx gives D:. It is compared case-insensitively with logical disk
                     // names.
                     string drive = Path.GetPathRoot(path).Replace("\\", string.Empty);

                     bool isFound = false;
                     foreach (Storage ds in host.Storages)
                     {
                        foreach (DiskPartition dp in ds.DiskPartitions)
                        {
                           if (dp.LogicalDisks != null)
                           {
                              bool isLogicalDiskFound = false;
                              foreach (LogicalDisk ldr in dp.LogicalDisks)
                              {
                                 if (string.Compare(ldr.Name, drive, true) == 0)
                                 {
                                    BaseLog.WriteInfo("Link virtual drive {0} to logical disk {1}",
                                       vd.Name, ldr.Name);
                                    _creator.AddLinkProperty(
                                       ldr.Key,
                                       vd.Key,
                                       ldr.Type,
                                       vd.Type);
                                    isLogicalDiskFound = true;
                                 }
                              }
                              // Every matching logical disk in the partition is linked. The
                              // storage is linked once, then break and isFound stop both loops, so
                              // each drive links to one storage at most.
                              if (isLogicalDiskFound)
                              {
                                 BaseLog.WriteInfo("Link virtual drive {0} to host storage {1}",
                                    vd.Name, ds.Name);
                                 _creator.AddLinkProperty(
                                    ds.Key,
                                    vd.Key,
                                    ds.Type,
                                    vd.Type);

                                 // The VM itself is linked to the storage only for drives whose
                                 // generation code is Image, with resource type 22 on hosts older
                                 // than 2012 or 17 on 2012 or higher.
                                 if (vd.Properties.ContainsKey(VIPropType.HV_VM_GenerationCode) &&
                                     vd.Properties.ContainsKey(VIPropType.ShortId))
                                 {
                                    if (    string.Compare(vd.Properties[VIPropType.HV_VM_GenerationCode].ToString(),
                                            "Image", true) == 0 &&
                                            (
                                                  (vd.ResourceType == 22 && !host.IsWin2012OrHigher)
                                                  ||
                                                  (vd.ResourceType == 17 && host.IsWin2012OrHigher)
                                            ))
                                    {
                                       BaseLog.WriteInfo("Link vm {0} to storage {1}", vm.Name, ds.Name);
                                       _creator.AddLinkProperty(ds.Key, vm.Key,
                                                               ds.Type, vm.Type);
                                    }
                                 }


                                 linked++;
                                 isFound = true;
                                 break;
                              }
                           }
                        }
                        if (isFound)
                           break;
                     }
                  }
                  // The count covers only drives matched to local storage; drives linked to shares
                  // or CSVs are not counted.
                  BaseLog.WriteInfo("{0} virtual drives of vm {1} has been linked to logical disk from host {2}", linked, vm.Name, host.Name);
               }
               catch (Exception ex)
               {
                  // A failure here stops the remaining drives of this VM only. The loop continues
                  // with the next VM.
                  BaseLog.WriteError(string.Format("Failed to link virtual drives of vm {0} to logical disk from host {1}", vm.Name, host.Name), ex);
               }
            }
         }
         // All excluded VMs of this host are logged in one entry after the loop.
         if (excludedVms.Length > 0)
         {
            BaseLog.WriteInfo("Excluded VMs:" + Environment.NewLine + excludedVms.ToString());
         }
      }
   }
}
