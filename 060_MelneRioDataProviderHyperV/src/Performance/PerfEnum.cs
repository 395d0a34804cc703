/*
 * Gathers Hyper-V performance samples for one service in each cycle. SetCounters and SetExcludes
 * prepare the shared host query and the excluded set. LoadNext then walks the entity list and
 * groups hosts, VMs, physical disks and CSV disks into one query per host or cluster. It also adds
 * separate queries for VMs with VHDX disks and for HA shares, and hands all of them to the
 * retriever. Callbacks set in the constructor send storage-device values to the VHD manager, and
 * CSV values to the cluster manager when CSVs are collected per host. After loading, guest
 * logical-disk series are renamed to virtual storage device series keyed by VHDX file name, and
 * logical-disk series that cannot be mapped are dropped.
 */
using System;
using System.Management;
using System.Linq;
using System.Collections.Generic;
using System.IO;

using MelneRio.Enums;
using SelvoVio;

using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataLoader.Performance;

using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.HyperV;
using MelneRio.DataProvider.HyperV.Entities;
using PerfCategory = MelneRio.DataLoader.Performance.PerfCategoryInfo.PerfCategory;

namespace MelneRio.DataProvider.HyperV.Performance
{
   internal class PerfEnum : IPerfEnum
   {
      /// <summary>
      /// Compared with MoRefEqualityComparer and replaced by SetExcludes; an excluded host or
      /// cluster gets no query, and an excluded VM gets no VHDX query, though it is still listed
      /// under its host.
      /// </summary>
      private HashSet<IMoRef> m_ExcludedObjects = new HashSet<IMoRef>(MoRefEqualityComparer.Instance);

      private PerfMapping              m_Mapping;
      /// <summary>
      /// Nullable so that the first assignment is logged even when it is false.
      /// </summary>
      private bool?                    _collectingCsvByHosts;

      private PerfRetriever            m_PerfRetriever;
      private List<PerfEntityMetric>   m_PerfData;
      /// <summary>
      /// The caller's counter map; when it is null or empty, LoadNext returns nothing, and the CSV
      /// predicates below are true only for counters missing from it.
      /// </summary>
      private Dictionary<string, bool> m_OriginalCounters;

      private bool             m_IsLoadVmHeartbeat = true;
      private VhdPerfManager   m_VhdPerfManager    = new VhdPerfManager();

      private readonly Service m_Service;
      /// <summary>
      /// One instance that every HvHost entry in loadDataImpl uses as its query, so CSV counters
      /// added for any host land in this shared object.
      /// </summary>
      private PerfQuery        m_Query             = new PerfQuery();

      public PerfEnum(Service i_Service)
      {
         m_Service   = i_Service;
         m_Mapping   = new PerfMapping(i_Service);

         m_PerfRetriever = new PerfRetriever(i_Service.Connections, Log.Instance)
         {
            CategoryInfo = { GetInstanceDel = m_Mapping.GetInstance },
            AdditionalLoadDel        = loadVmHeartbeat,
            SkipInstanceDel          = isSkipInstance,
            HandlePerfResultDel      =
            
            ///return true if perf data is processed
            (moref, category, counter, instance, instanceDisplay, value, outList, sampletime, interval) =>
            {
               // Handles two groups of categories; any other category, and a CSV value outside
               // per-host mode, falls through to return false.
               switch(category)
               {
                  case PerfCategory.HyperVVirtualStorageDevice:
                  {
                     m_VhdPerfManager.CalcIops(moref, counter, value, interval, instance, instanceDisplay, outList, sampletime);
                     break;
                  }
                  case PerfCategory.ClusterSharedVolumes:
                  case PerfCategory.Cluster:
                  case PerfCategory.ClusterCSVVolumeManager:
                  {
                     // The accumulation happens only in per-host CSV mode, and only for values
                     // whose instance name equals its display name.
                     if( CollectingCsvByHosts && instance == instanceDisplay)
                     {
                        m_Service.ClusterPerfManager.AccumulateCsvByHost(moref, counter, instance, value, sampletime, interval);
                        return true;
                     }
                     break;
                  }
               };
               return false;
            },
            PerfDataPostDel = (i_SeriesList) =>
            {
               // Passes the series list to the cluster manager only in per-host CSV mode, matching
               // the accumulation done in the handler above.
               if (CollectingCsvByHosts)
               {
                 m_Service.ClusterPerfManager.CalcCsvByHost(i_SeriesList);
               }
            }
         };
      }

      public bool IsLoadVmHeartbeat
      {
         set { m_IsLoadVmHeartbeat = value; }
      }
      public int MaxPossibleInterval
      {
         set { m_PerfRetriever.MaxPossibleInterval = value; }
      }
      internal bool ReconnectEveryCycle
      {
         set { m_PerfRetriever.ReconnectEveryCycle = value; }
      }
      internal ECollectionType CollectionType
      {
         set { m_PerfRetriever.CollectionType = value; }
      }

      internal void SetCounters(Dictionary<string, bool> i_Counters)
      {
         // The query is emptied first so that counters from an earlier call do not stay behind.
         m_Query.Counters.Clear();
         m_OriginalCounters = i_Counters;

         PerfRetriever.AddQueryCounters(i_Counters, m_Query, m_Service.ClusterPerfManager.CsvCategories);
      }

      internal void ClearHostStatuses()
      {
         m_PerfRetriever.ClearHostStatuses();
      }

      internal void SetExcludes(IPerfQuerySpec[] i_Excludes)
      {
         // Each call replaces the previous set; a null array throws at the foreach.
         m_ExcludedObjects.Clear();
         
         foreach (var excludeSpec in i_Excludes)
            m_ExcludedObjects.Add(excludeSpec.Entity);
      }

      public IHostErrorInfo[] GetHostErrors()
      {
         return m_PerfRetriever.ErrorInfo;
      }
      
      private bool CollectingCsvByHosts
      {
        // Reads as false until loadDataImpl assigns it.
        get { return _collectingCsvByHosts.GetValueOrDefault(); }
        set
        {
          // Logs only on the first assignment or when the mode changes.
          if (_collectingCsvByHosts == null || _collectingCsvByHosts != value)
            Log.Instance.Info("CSV performance is set collect though " + (value ? "child hosts" : "parent cluster"));
          _collectingCsvByHosts = value;
        }
       
      }

      public PerfEntityMetric[] LoadNext()
      {
         // Returns an empty array without querying when no counters were given.
         if(m_OriginalCounters == null || m_OriginalCounters.Count == 0)
            return Array.Empty<PerfEntityMetric>();

         using(var timer = new TimerLog(String.Format("Getting performance for top-level object '{0}'", m_Service.Host), Log.Instance))
            loadDataImpl();

         // A new array is built from the list filled by loadDataImpl.
         return m_PerfData.ToArray();
      }

      private void loadDataImpl()
      {
         var entities = m_Service.GetEntityManager().Entities;
         List<IMoRef> csvDisks = null;

         var hostEntityMap = new Dictionary<IMoRef, PerfRetriever.PerfHostInfo>(MoRefEqualityComparer.Instance);

         foreach (var entity in entities)
         {
            switch(entity.Type)
            {
               case "HvHost":
                  // A host with no child entity is added to its own entity list.
                  addEntityToHost(entity, null, hostEntityMap);
                  continue;
               case "HvVirtualMachine":
                  var vm = (HvVirtualMachine)entity;
                  addEntityToHost(vm.Host, entity, hostEntityMap);

                  //add extra sampling for vms w/ at least 1 vhdx file
                  if(vm.VHDs != null && vm.DiskLocations != null && vm.DiskLocations.Length != 0 && vm.VHDs.Exists(x => x.Format == HvVhdFormat.Vhdx) && !m_ExcludedObjects.Contains(vm))
                  {
                     // Any failure while building one VM's VHDX query is swallowed, so the loop
                     // goes on with the other entities.
                     try
                     {
                        var vmInfo = createVmVhdsPerfInfo((HvVirtualMachine)entity);
                        m_PerfRetriever.AddPerfQuery(vmInfo);
                        // Registers the mapping function for results under the StringId set in
                        // createVmVhdsPerfInfo.
                        m_PerfRetriever.AddMorefDelegate(m_Mapping.GetVmForGuestPerf, vmInfo.StringId);
                     }
                     catch{}
                  }

                  continue;
               case "HvPhysicalDisk":
                  addEntityToHost(((HvPhysicalDisk)entity).Parent, entity, hostEntityMap);
                  continue;
               case "HvCsvDisk":
                  var csv = (HvCsvDisk) entity;
                  // CSV disks of version 3 or higher are set aside and attached to hosts later;
                  // older ones are grouped under their parent.
                  if(csv.Version >= 3)
                  {
                    if (csvDisks == null)
                      csvDisks = new List<IMoRef>();
                    
                    csvDisks.Add(entity);
                  }
                  else
                    addEntityToHost(((HvCsvDisk)entity).Parent, entity, hostEntityMap);
                  continue;
               case "HvShare":
                  // Returns null for shares that are not HA, and these get no query.
                  var perfInfo = getHaSharePerfInfo((HvShare)entity);
                  if(perfInfo != null)
                  {
                     m_PerfRetriever.AddPerfQuery(perfInfo);
                     m_PerfRetriever.AddMorefDelegate(m_Mapping.GetHaShareMoref, perfInfo.StringId);
                  }
                  continue;
            }
         }

         // Per-host CSV mode is turned on whenever at least one CSV disk of version 3 or higher
         // was found.
         CollectingCsvByHosts = csvDisks != null;
         foreach (var mapInfo in hostEntityMap)
         {
            if(!m_ExcludedObjects.Contains(mapInfo.Key)) //add extra sampling
            {
              // Each deferred CSV disk is attached to a host whose cluster name matches the disk's
              // parent cluster, or whose name matches the disk's parent host. Because the host is
              // already a key, addEntityToHost only appends to its entity list, so the dictionary
              // is not changed while it is enumerated.
              if (csvDisks != null && mapInfo.Key is HvHost)
              {
                foreach (var csvDisk in csvDisks)
                {
                  if (csvDisk is HvCsvDisk && (csvDisk as HvCsvDisk).Parent != null) 
                  {
                    var parentObj = (csvDisk as HvCsvDisk).Parent;
                    if (parentObj is HvCluster) 
                    {
                      if ((mapInfo.Key as HvHost).Cluster != null && (parentObj as HvCluster).Name == (mapInfo.Key as HvHost).Cluster.Name)
                        addEntityToHost(mapInfo.Key, csvDisk, hostEntityMap);
                    } 
                    else if (parentObj is HvHost) 
                    {
                      if ((parentObj as HvHost).Name == (mapInfo.Key as HvHost).Name)
                        addEntityToHost(mapInfo.Key, csvDisk, hostEntityMap);
                    }
                  }
                }
              }
              m_PerfRetriever.AddPerfQuery(mapInfo.Value);
            }
         }

         // Registers GetMoref under an empty id, alongside the per-VM and per-share ids added
         // above.
         m_PerfRetriever.AddMorefDelegate(m_Mapping.GetMoref, "");
         // The timeout comes from PerfManager, where it defaults to -1.
         m_PerfData = m_PerfRetriever.Load(((PerfManager)m_Service.PerfManager).RtQueryTimeoutSec);
         foreach (var data in m_PerfData)
         {
           // Only results whose Series is an object array are post-processed; the others are left
           // as they are.
           var seriesArray = data.Series as object[];
           if (seriesArray != null)
           {
             var vmMorefValue = data.Entity.Value;
             // Linear search over all entities for a VM with the same moref value; results from
             // hosts, disks or shares find none and are skipped.
             var vm = Array.Find(m_Service.GetEntityManager().Entities, x => x.Type == "HvVirtualMachine" && x.Value == vmMorefValue) as HvVirtualMachine;
             if (vm != null)
             {
               var mapIndexes = new List<int>();
               for (int i = 0; i < seriesArray.Length; ++i)
               {
                 var intSeries = (PerfMetricIntSeries)seriesArray[i];
                 
                 // Each logical-disk index is marked for removal at first and unmarked only if it
                 // is mapped to a VHDX below.
                 if (PerfCategoryInfo.GetCategory(intSeries.Counter) == PerfCategoryInfo.PerfCategory.LogicalDisk)
                 {
                   mapIndexes.Add(i);
                   var instanceName = intSeries.Instance;
                   // The text before the first space must be the guest disk number; for "2 D:" the
                   // space is at 1 and guestDiskIndex is 2. A name with no space, a leading space
                   // or a non-numeric prefix stays marked and is dropped.
                   var delemiter = instanceName.IndexOf(' ');
                   int guestDiskIndex;
                   if (delemiter > 0 && int.TryParse(instanceName.Substring(0, delemiter), out guestDiskIndex))
                   {
                     // Goes from guest disk number to SCSI bus and LUN, and then to the VM's VHD
                     // at that location; only VHDX disks are remapped.
                     var diskLocation = Array.Find(vm.DiskLocations, x => x.DiskNumber == guestDiskIndex);
                     if (diskLocation != null)
                     {
                       var vhd = vm.VHDs.Find(x => x.ScsiBus == diskLocation.ScsiBus && x.ScsiLogicalUnit == diskLocation.ScsiLogicalUnit);
                       if (vhd != null && vhd.Format == HvVhdFormat.Vhdx)
                       {
                         //map data to virtualStorageDevice
                         var multiplier = 1L;
                         switch (intSeries.Counter)
                         {
                           case "physicalDisk.readsPerSec.average":
                             // Read and write counts are scaled by 100; for example, a sample of 7
                             // becomes 700.
                             multiplier = 100L;
                             intSeries.Counter = "virtualStorageDevice.readIops.average";
                             break;
                           case "physicalDisk.writesPerSec.average":
                             multiplier = 100L;
                             intSeries.Counter = "virtualStorageDevice.writeIops.average";
                             break;
                           case "physicalDisk.ReadBytesPerSec.average":
                             intSeries.Counter = "virtualStorageDevice.readBytesPerSec.average";
                             break;
                           case "physicalDisk.WriteBytesPerSec.average":
                             intSeries.Counter = "virtualStorageDevice.writeBytesPerSec.average";
                             break;
                           default:
                             // This continue skips to the next series, so a counter not listed
                             // here stays marked and is dropped.
                             continue;
                         }

                         // The instance becomes the VHD file name without its folder, so a path
                         // ending in "data.vhdx" gives "data.vhdx".
                         var fileName = Path.GetFileName(vhd.Path);
                         intSeries.Instance = fileName;
                         intSeries.InstanceDisplayName = fileName;
                         if (multiplier != 1)
                         {
                           var values = intSeries.Values;
                           var resultValues = new List<long>(values.Length);
                           // Negative samples are copied unscaled.
                           foreach (var value in values)
                             resultValues.Add(value >= 0 ? value * multiplier : value);
                           intSeries.Values = resultValues.ToArray();
                         }

                         // A mapped series is unmarked and kept under its new counter name.
                         mapIndexes.Remove(i);
                       }
                     }
                   }
                 }
               }

               // The series array is rebuilt only when something is marked, keeping the remaining
               // series in their original order.
               if (mapIndexes.Count > 0)
               {
                 var performanceList = new List<object>();
                 for (int i = 0; i < seriesArray.Length; ++i)
                 {
                   if(!mapIndexes.Contains(i))
                     performanceList.Add(seriesArray[i]);
                 }

                 data.Series = performanceList.ToArray();
               }
             }
           }
         }
      }

      private PerfRetriever.PerfHostInfo createVmVhdsPerfInfo(HvVirtualMachine i_Vm)
      {
         var hvHost = (HvHost)i_Vm.Host;
         // Defaults to 10 when the host's OsVersion string cannot be parsed by Version.
         var hostVersion = 10;
         try
         {
            hostVersion = new Version(hvHost.OsVersion).Major;
         }
         catch { /* server 2019 rs2 version string fail */ }

         const PerfCategory targetCat = PerfCategory.LogicalDisk;
         // TryDirect is set only when the setting is on and both the guest and the host have a
         // major version of 10 or more.
         var ret = new PerfRetriever.PerfHostInfo
         {
            MoRef = i_Vm,
            HostName = hvHost.Name,
            ServerCreds = m_Service.Creds,

            VmDnsName = i_Vm.DnsName,
            VmCreds = m_Service.Connections.GetCreds(i_Vm.DnsName, false),
            VmId = i_Vm.Guid,
            TryDirect = MonitorServiceSettings.TryPsDirect && i_Vm.OsVersion.Major >= 10 && hostVersion >= 10
         };

         ret.Entities.Add(i_Vm);
         // The GUID plus DNS name is the id that the GetVmForGuestPerf delegate is registered
         // under.
         ret.StringId = i_Vm.Guid + i_Vm.DnsName;
         ret.Query = new PerfQuery();

         // The query holds only the LogicalDisk category, with four counters; TotalOnly false asks
         // for per-instance values, which the guest-disk mapping in loadDataImpl needs.
         var counters = new PerfQueryMap_t();
         var cinfo = new CategoryInfo { Category = targetCat, TotalOnly = false };
         cinfo.Counters.Add("physicalDisk.readsPerSec.average");
         cinfo.Counters.Add("physicalDisk.writesPerSec.average");
         cinfo.Counters.Add("physicalDisk.ReadBytesPerSec.average");
         cinfo.Counters.Add("physicalDisk.WriteBytesPerSec.average");
         counters[cinfo.Category] = cinfo;

         ret.Query.Counters = counters;

         return ret;
      }

      private PerfRetriever.PerfHostInfo getHaSharePerfInfo(HvShare i_Share)
      {
         if(!i_Share.IsHa)
            return null;

         // The query is addressed to the share's cluster name, with the share itself as its only
         // entity.
         var hostInfo = new PerfRetriever.PerfHostInfo { HostName = i_Share.ClusterName, MoRef = i_Share };
         hostInfo.Entities.Add(i_Share);
         hostInfo.StringId = i_Share.ServerName + i_Share.Name;
         hostInfo.Query = new PerfQuery();

         PerfRetriever.AddQueryCounters(
            m_Service.ClusterPerfManager.GetCsvCounters(2),
            hostInfo.Query,
            cinfo => m_OriginalCounters?.ContainsKey(cinfo) != true);

         return hostInfo;
      }

      private void addEntityToHost(IMoRef i_Host, IMoRef i_Entity, Dictionary<IMoRef, PerfRetriever.PerfHostInfo> i_HostInfoMap)
      {
         // Creates the entry on first use for an HvHost or HvCluster; for any other parent type
         // the method returns without adding anything, so that entity is not sampled.
         if(!i_HostInfoMap.TryGetValue(i_Host, out var hostInfo))
         {
            hostInfo = new PerfRetriever.PerfHostInfo();
            if(i_Host is HvHost)
            {
               hostInfo.MoRef = i_Host;
               var hvHost = i_Host as HvHost;

               hostInfo.HostName = hvHost.Name;
               // Host entries reuse the shared m_Query, so SetCounters changes all of them.
               hostInfo.Query = m_Query;

               // CSV counters are added only for hosts that report CSV disks.
               if (hvHost.HasCsvDisks)
               {
                  PerfRetriever.AddQueryCounters(
                     m_Service.ClusterPerfManager.GetCsvCounters(i_Host),
                     hostInfo.Query,
                     cinfo => m_OriginalCounters?.ContainsKey(cinfo) != true);
               }
            }
            else if(i_Host is HvCluster)
            {
               hostInfo.MoRef = i_Host;
               hostInfo.HostName = ((HvCluster)i_Host).Name;
               // A cluster gets a fresh query that holds only its CSV counters.
               hostInfo.Query = new PerfQuery();

               PerfRetriever.AddQueryCounters(
                  m_Service.ClusterPerfManager.GetCsvCounters(i_Host),
                  hostInfo.Query,
                  cinfo => m_OriginalCounters?.ContainsKey(cinfo) != true);
            }
            else
               return;

            i_HostInfoMap.Add(i_Host, hostInfo);
         }

         // A null entity stands for the host itself.
         hostInfo.Entities.Add(i_Entity ?? i_Host);
      }

      private bool isSkipInstance(string i_InstanceName, PerfCategory i_Category)
      {
         // Case-insensitive filter: IPv6 instances containing "isatap" and PhysicalDisk instances
         // containing "harddiskvolume" are skipped.
         return
            (i_Category == PerfCategory.IpV6 && i_InstanceName.ToLower().Contains("isatap")) ||
            (i_Category == PerfCategory.PhysicalDisk && i_InstanceName.ToLower().Contains("harddiskvolume"));
      }

      private void loadVmHeartbeat(String i_HostName, PerfQuery i_Query, PerfData i_Performance, Int32 i_Interval)
      {
         try
         {
            var counter = PerfRetriever.GetVmHeartbetCounter(i_Query);
            // Does nothing when the query has no heartbeat counter or heartbeat loading is turned
            // off.
            if ( String.IsNullOrEmpty(counter) || !m_IsLoadVmHeartbeat )
               return;

            using(var timer = new TimerLog("Getting VMs heartbeat info", Log.Instance))
            {
               var records = new List<PropData>();
               // Reads every heartbeat component on the host through the virtualization WMI
               // invoker.
               var invoker = m_Service.Connections.GetVirtualizationInvoker(i_HostName);
               var query  = "SELECT SystemName, OperationalStatus FROM Msvm_HeartbeatComponent";

               foreach(ManagementObject obj in invoker.Invoke(query))
               {
                  string dnsname = obj["SystemName"].ToString();
                  var val = obj["OperationalStatus"] as Int16[];
                  // Components with no status are skipped.
                  if (val == null || val.Length == 0)
                    continue;

                  var value = val[0];
                  // The record holds the interval when the first status code is 2 and 0 otherwise;
                  // with an interval of 20, status 2 gives 20 and any other code gives 0.
                  var rec = new PropData(dnsname);

                  // OK == 2;
                  rec[counter] = (ulong)(value == 2 ? i_Interval : 0);
                  records.Add(rec);
               }

               i_Performance.Result.Add(PerfCategory.VmHeartbeat, records);
            }
         }
         catch(Exception x)
         {
            // Errors are logged and not rethrown, so the main load continues without heartbeat
            // data.
            Log.Instance.Error(x, "Failed to load heartbeat");
         }
      }
   }
}
