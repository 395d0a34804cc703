/*
 * Describes one partition of a cluster disk, reading size, free space and file system from an
 * MSCluster_DiskPartition object. retrieve checks whether the partition backs a Cluster Shared
 * Volume. If so, it switches the object's name and key to the CSV and derives a CSV version from
 * the owning cluster's OS version. The parent is a ClusterStorage whose parent is the Cluster, and
 * getKey and the version lookup rely on that chain.
 */
using System;
using System.Management;

using BaseSet;
using DataSets;
using Utilities;
using Utilities.Conversion;

using MelneRio.KeyGenerator;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    public class ClusterDiskPartition : LogicalDisk
    {
        /// <summary>
        /// Set only in retrieve, so getKey returns the CSV key only after retrieve has run.
        /// </summary>
        private bool _isCsv;

        public ClusterDiskPartition(ManagementObject mo, PropertiesRetriever clusterStorage) 
            : base(mo,clusterStorage)
        {
            _objectType = VIObjectType.HV_LogicalDisk;
        }

        protected override string getKey()
        {
            Cluster cluster = (Cluster)Parent.Parent;
            if(_isCsv)
            {
                // CSV keys combine the cluster GUID, or the cluster name if there is no GUID, with
                // the CSV folder name.
                return ObjectKeyGenerator.GenerateHVCsvDiskKey(String.IsNullOrEmpty(cluster.Guid) ? cluster.Name : cluster.Guid, ShortName);
            }
            return base.getKey();
        }

        private string ShortName
        {
            get;
            set;
        }

        protected override void retrieve()
        {
            if (_mo == null)
            {
                throw new Exception("ManagementObject is null");
            }
            try
            {
                BaseLog.WriteInfo("Retrieving properties for cluster disk partition");

                _properties.Add(VIPropType.VIPROP_CAPACITY, NumConverter.ConvertValueToInt64(Convert.ToInt32(_mo.GetValue("TotalSize")),NumConverter.Measure.MB));
                _properties.Add(VIPropType.VIPROP_FREE_SPACE, NumConverter.ConvertValueToInt64(Convert.ToInt32(_mo.GetValue("FreeSpace")), NumConverter.Measure.MB));
                _properties.Add(VIPropType.VIPROP_FILESYSTEM, _mo.GetValue("FileSystem"));
                string path = null;

                foreach (ManagementObject mor in Helper.Cache.CacheGetRelated(Parent.Invoker, _mo, WmiCache.LookupType.M_class, "MSCluster_ClusterSharedVolume", "MSCluster_ClusterSharedVolumeToPartition"))
                {
                    _isCsv = true;
                    path = mor.GetStringValue("Name");
                    // The short name is the text after the last backslash, e.g.
                    // "C:\ClusterStorage\Volume1" gives "Volume1". It stays unset when the only
                    // backslash is at position 0 or there is none.
                    int j = path.LastIndexOf(@"\");
                    if (j > 0)
                    {
                        ShortName = path.Substring(j + 1);
                    }
                    _properties.Add(VIPropType.VIPROP_ISSHARED, true);
                    // Only the first related CSV is used.
                    break;
                }
                // Falls back to the partition's own Path when the partition is not on a CSV.
                _properties.Add(VIPropType.Name, String.IsNullOrEmpty(path) ? _mo.GetValue("Path") : path);
                if (_isCsv)
                {
                    //Calculate cluster shared volume version property
                    try
                    {
                        if(Parent != null && Parent.Parent != null)
                        {
                            string fullVersion = ((Cluster)Parent.Parent).Properties[VIPropType.VIPROP_HOST_VERSION].ToString();
                            _properties.Add(VIPropType.VIPROP_HOST_CSV_VERSION_ORIG, fullVersion);
                            Version v = new Version(fullVersion);
                            // Major 6 maps to its minor number, so 6.3 gives 3. Versions below 6
                            // map to 1 and versions above 6 map to 0. The raw version string is
                            // kept separately.
                            if (v.Major == 6)
                            {
                                _properties.Add(VIPropType.VIPROP_HOST_VERSION, v.Minor);
                            }
                            else if (v.Major < 6)
                            {
                                _properties.Add(VIPropType.VIPROP_HOST_VERSION, 1);
                            }
                            else
                            {
                                _properties.Add(VIPropType.VIPROP_HOST_VERSION, 0);
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        WMIHelper.ProcessException("Failed to retrieve csv version", ex);
                    }
                }
                BaseLog.WriteInfo("Retrieving properties for cluster disk partition was successful.");
            }
            catch (Exception ex)
            {
                WMIHelper.ProcessException("Failed to retrieve properties for cluster disk partition", ex);
            }
        }

    }
}
