/*
 * Rebuilds one host's disk statistics from two JSON results under a shared lock. Object-level
 * stats are handed to processDomObjectsStats, then each "plog.devices" entry adds one timestamped
 * sample of IO counts and latencies to a per-device PlogDeviceStats and sorts the device into the
 * host's SSD or HDD set. Each non-cache "lsom.disks" entry then updates an LsomDeviceStats, named
 * after the matching plog device when one exists. Finally, each HDD found in the plog stage is
 * mapped to the ssdUuid listed for it in the second result.
 */
using System;
using System.Collections.Generic;
using EvteTo.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
   public partial class VsanStatAnalyzer
   {
      public void Process(HostSystem i_Host, dynamic i_JsonQueryResult, dynamic i_JsonCmmdsDiskResult)
      {
         // All per-host dictionaries are replaced and filled inside this one lock, so code taking
         // the same lock never sees half-built sets.
         lock (m_Lock)
         {
            // One timestamp is shared by every sample in this call, so plog and LSOM samples line
            // up.
            DateTime now = DateTime.UtcNow;

            // The per-host sets start fresh on each call, so devices missing from this result drop
            // out of the classification.
            HashSet<string> ssdUuids = new HashSet<string>();
            m_SsdUuids[i_Host] = ssdUuids;

            HashSet<string> hddUuids = new HashSet<string>();
            m_HddUuids[i_Host] = hddUuids;

            Dictionary<string, string> hddToSsdMap = new Dictionary<string, string>();
            m_HddToSsdMap[i_Host] = hddToSsdMap;

            processDomObjectsStats(i_Host, i_JsonQueryResult, now);

            dynamic plogDevices = i_JsonQueryResult["plog.devices"];
            double? plogTaken = i_JsonQueryResult["plog.devices-taken"];
            // Without both the list and its timestamp the plog stage is skipped, which leaves
            // hddUuids empty and so the HDD-to-SSD map stays empty too.
            if (plogTaken.HasValue && (plogDevices != null))
            {
               using (DictionaryUpdater<PlogDeviceStats> updater = new DictionaryUpdater<PlogDeviceStats>(m_PlogStats, i_Host))
               {
                  foreach (dynamic deviceWithInfo in plogDevices)
                  {
                     dynamic info = deviceWithInfo.Value["info"];
                     if (info != null)
                     {
                        dynamic statsContainer = deviceWithInfo.Value["stats"];
                        if (statsContainer != null)
                        {
                           dynamic stats = statsContainer["stats"];
                           if (stats != null)
                           {
                              // elevStats is only tested for presence; its content is not read
                              // here.
                              if (deviceWithInfo.Value["elevStats"] != null)
                              {
                                 string deviceUuid = info["deviceUUID"];

                                 // The entry is keyed by the UUID from the info block and named
                                 // after the JSON property name.
                                 PlogDeviceStats plogDevice = DictUpdaterBase.dictEnsureValueExists(updater.Container, deviceUuid, () =>
                                    new PlogDeviceStats(i_Host, deviceUuid, deviceWithInfo.Name));

                                 double writeQLatency = 0;
                                 double readQLatency = 0;

                                 dynamic writeIOStats = stats["writeIOStats"];
                                 dynamic readIOStats = stats["readIOStats"];

                                 // Queue latency is only summed for non-SSD devices; SSDs record
                                 // 0. Missing fields count as 0, so ordered 120 and unordered 30
                                 // give 150.
                                 if (info["isSSD"].Value != 1)
                                 {
                                    writeQLatency =
                                       (writeIOStats["totalQTimeOrdered"] != null ? writeIOStats["totalQTimeOrdered"].Value : 0) +
                                       (writeIOStats["totalQTimeUnOrdered"] != null ? writeIOStats["totalQTimeUnOrdered"].Value : 0);

                                    // On a zero start, += is the same as assignment.
                                    readQLatency +=
                                       (readIOStats["totalQTimeOrdered"] != null ? readIOStats["totalQTimeOrdered"].Value : 0) +
                                       (readIOStats["totalQTimeUnOrdered"] != null ? readIOStats["totalQTimeUnOrdered"].Value : 0);

                                    hddUuids.Add(deviceUuid);
                                 }
                                 else
                                 {
                                    ssdUuids.Add(deviceUuid);
                                 }

                                 // Each IO count is added before its latencies, because the
                                 // latency calls pass the count just stored via GetLastValue.
                                 plogDevice.RawWriteIOs.Add(now, plogTaken.Value, writeIOStats["nrIOs"].Value, null);
                                 plogDevice.RawWriteQLatency.Add(now, plogTaken.Value, writeQLatency,
                                    plogDevice.RawWriteIOs.GetLastValue());

                                 plogDevice.RawWriteTLatency.Add(now, plogTaken.Value,
                                    writeIOStats["totalLatency"].Value,
                                    plogDevice.RawWriteIOs.GetLastValue());

                                 plogDevice.RawReadIOs.Add(now, plogTaken.Value, readIOStats["nrIOs"].Value, null);
                                 plogDevice.RawReadQLatency.Add(now, plogTaken.Value, readQLatency,
                                    plogDevice.RawReadIOs.GetLastValue());

                                 plogDevice.RawReadTLatency.Add(now, plogTaken.Value,
                                    readIOStats["totalLatency"].Value,
                                    plogDevice.RawReadIOs.GetLastValue());

                                 // Called only after all six raw series have taken this sample.
                                 plogDevice.Update(now, plogTaken.Value);
                              }
                           }
                        }
                     }
                  }
               }
            }

            dynamic disks = i_JsonQueryResult["lsom.disks"];
            double? lsomTaken = i_JsonQueryResult["lsom.disks-taken"];
            if (lsomTaken.HasValue && (disks != null))
            {
               using (DictionaryUpdater<LsomDeviceStats> updater = new DictionaryUpdater<LsomDeviceStats>(m_LsomStats, i_Host))
               {
                  foreach (dynamic deviceWithInfo in disks)
                  {
                     dynamic info = deviceWithInfo.Value["info"];
                     if (info != null)
                     {
                        if (info["type"] != null)
                        {
                           // Cache disks are skipped, so only the other disk types get LSOM
                           // entries.
                           if (info["type"] != "cache")
                           {
                              string diskUuid = deviceWithInfo.Name;

                              LsomDeviceStats lsomDevice;
                              // The display name is looked up only when the disk is first seen.
                              // The plog stage has already run, so plog devices seen in this call
                              // can be found by this UUID.
                              if (!updater.Container.TryGetValue(diskUuid, out lsomDevice))
                              {
                                 PlogDeviceStats plogDevice = DictUpdaterBase.dictFindValue(m_PlogStats, i_Host, diskUuid);
                                 lsomDevice = DictUpdaterBase.dictEnsureValueExists(updater.Container, diskUuid, () =>
                                    new LsomDeviceStats(i_Host, diskUuid, plogDevice != null ? plogDevice.Name : diskUuid));
                              }

                              // The whole JSON property, not just its info block, goes to Update.
                              lsomDevice.Update(now, lsomTaken.Value, deviceWithInfo);
                           }
                        }
                     }
                  }
               }
            }

            dynamic entitiesWithContent = i_JsonCmmdsDiskResult["result"];
            if (entitiesWithContent != null)
            {
               // Only HDDs classified in this call are mapped, and every entity is scanned for
               // each one. If several entities share a UUID, the last one wins.
               foreach (string hddUuid in hddUuids)
               {
                  foreach (dynamic entityWithContent in entitiesWithContent)
                  {
                     if (entityWithContent["uuid"] == hddUuid)
                     {
                        string ssdUuid = entityWithContent["content"]["ssdUuid"];
                        hddToSsdMap[hddUuid] = ssdUuid;
                     }
                  }
               }
            }
         }
      }
   }
}
