/*
 * Describes a cluster shared volume and gathers its size and state over WMI. The static
 * RetrieveProps walks the cluster's disk partitions, takes the shared volume related to each, and
 * produces one CsvProp per partition. A volume is marked RunningOk only when
 * TryGetAvailableCsvDisks also finds it linked to the cluster. A new HvCsvDisk derives its
 * ShortName from its name. It then copies Path, Capacity, free space and State from the first
 * CsvProp, returned by the PropertyRetriever for its parent, whose name ends with its own.
 */
using System;
using System.Collections.Generic;
using System.Management;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;
using MelneRio.DataProvider.HyperV.Inventory;
using MelneRio.DataProvider.HyperV.Performance;
using MelneRio.Enums;

namespace MelneRio.DataProvider.HyperV.Entities
{
    class HvCsvDisk : MoRef, IHvCsvDisk
    {
        /// <summary>
        /// One row of gathered volume data: Name comes from the volume, and both sizes come from
        /// its partition as uint.
        /// </summary>
        public class CsvProp
        {
            public string Name;
            public uint Capacity;
            public uint FreeSpace;
            public HvCsvState State;
        }

        public new const string MoRefType = "HvCsvDisk";

        public string Name { get; }

        public string Path { get; private set; } = string.Empty;

        public string ShortName { get; private set; }

        public int Version { get; set; }

        private NamedMoRef m_Parent;
        public IMoRef Parent => m_Parent;

        int IHvCsvDisk.State => (int)State;
        public HvCsvState State { get; private set; }
        public uint Capacity { get; private set; }
        public uint DiskFreeSpace { get; private set; }
        public uint ProvisionedSpace { get; set; }
        public bool IsMaintenanceModeEnabled { get; set; }

        public HvCsvDisk(string i_Name, NamedMoRef i_Parent, PropertyRetriever i_PropRetriever, WmiCache i_WmiCache)
        {
            Name = i_Name;
            m_Parent = i_Parent;
            Version = ClusterPerfManager.GetCsvVersion(i_Parent);
            Type = MoRefType;
            // The identity combines the parent's Value with the volume name; parent "clusterA" and
            // name "Volume1" give "clusterA_Volume1".
            Value = $"{m_Parent.Value}_{Name}";

            // Runs last, so Name and m_Parent are already set when it looks up properties.
            updateProps(i_PropRetriever, i_WmiCache);
        }

        /// <summary>
        /// Builds the set of volume names related to each MSCluster_Cluster instance. On any
        /// failure it logs and returns whatever names were collected so far, so callers never
        /// receive null.
        /// </summary>
        private static HashSet<string> TryGetAvailableCsvDisks(WMIInvoker clusterInvoker, WmiCache wmiCache)
        {
            var csvDisks = new HashSet<string>();
            try
            {
                foreach (ManagementObject cluster in wmiCache.CacheGetInstances(clusterInvoker,
                             "MSCluster_Cluster"))
                {
                    foreach (var csv in wmiCache.CacheGetRelated(clusterInvoker, cluster, "MSCluster_ClusterSharedVolume",
                                 new string[] { "MSCluster_ClusterToClusterSharedVolume" }))
                    {
                        csvDisks.Add(((ManagementBaseObject)csv)["Name"].ToString());
                    }
                }

                return csvDisks;
            }
            catch (Exception e)
            {
                Log.Instance.Error(e, $"Failed to update CSV properties. {e}");
            }
            return csvDisks;
        }
        public static List<CsvProp> RetrieveProps(string serverName, MelneRio.DataLoader.ConnectionHolder connections, object context)
        {
            using (var timer = new TimerLog($"Getting CSV properties for '{serverName}'", Log.Instance))
            {
                // context must be a WmiCache; the cast sits outside the try, so any other type
                // throws to the caller.
                var wmiCache = (WmiCache) context;

                var props = new List<CsvProp>();

                try
                {
                    var clusterInvoker = connections.GetInvoker(serverName, MelneRio.DataLoader.WMI.WmiNamespace.MsCluster);
                    var availableCsvDisks = TryGetAvailableCsvDisks(clusterInvoker, wmiCache);

                    foreach (ManagementObject partition in wmiCache.CacheGetInstances(clusterInvoker,
                                 "MSCluster_DiskPartition"))
                    {
                        var csvDisksNames = wmiCache.CacheGetRelated(clusterInvoker, partition,
                            "MSCluster_ClusterSharedVolume", new[] { "MSCluster_ClusterSharedVolumeToPartition" });

                        // A partition with no related shared volume is skipped.
                        if (csvDisksNames == null)
                        {
                            continue;
                        }

                        // Only the first related volume is used; the break after adding it yields
                        // at most one CsvProp per partition.
                        foreach (var csvDiskName in csvDisksNames)
                        {
                            var name = ((ManagementBaseObject)csvDiskName)["Name"].ToString();

                            var prop = new CsvProp()
                            {
                                Name = name,
                                Capacity = (uint)((ManagementBaseObject)partition)["TotalSize"],
                                FreeSpace = (uint)((ManagementBaseObject)partition)["FreeSpace"],
                                State = availableCsvDisks.Contains(name) ? HvCsvState.RunningOk : HvCsvState.Unknown
                            };
                            props.Add(prop);

                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // The error is logged on the timer, and the CsvProps gathered before the
                    // failure are still returned.
                    timer.Error(e, $"Failed to gather csv disks for server: {serverName}.");
                }

                return props;
            }
        }

        private void updateProps(PropertyRetriever i_PropRetriever, WmiCache i_WmiCache)
        {
            const string csvPrefix = @"\ClusterStorage\";
            // Example: "C:\ClusterStorage\Volume1" gives ShortName "Volume1"; a name without the
            // prefix is used whole.
            var index = Name.IndexOf(csvPrefix);
            if (index >= 0)
            {
                ShortName = Name.Substring(index + csvPrefix.Length);
            }
            else
            {
                ShortName = Name;
            }

            var props = i_PropRetriever.GetCsvProperties(m_Parent.Name, i_WmiCache, false);
            // When no list comes back or nothing matches, Path stays empty and Capacity,
            // DiskFreeSpace and State keep their default values.
            if (props != null)
            {
                foreach (var csvProp in props)
                {
                    // Suffix match: with Name "Volume1", an entry named
                    // "C:\ClusterStorage\Volume1" matches and becomes Path; the first matching
                    // entry wins.
                    if (csvProp.Name.EndsWith(Name))
                    {
                        Path = csvProp.Name;
                        Capacity = csvProp.Capacity;
                        DiskFreeSpace = csvProp.FreeSpace;
                        State = csvProp.State;

                        return;
                    }
                }
            }
        }
    }
}
