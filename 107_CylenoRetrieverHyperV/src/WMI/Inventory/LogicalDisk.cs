/*
 * Wraps a WMI logical disk object as a Hyper-V inventory item. The constructor tags its object
 * type, getKey builds its identity, and retrieve copies selected WMI properties into the property
 * map after the base retrieval runs. Keys combine the parent host's key, or the server name when
 * there is no host, with either names or the volume serial number.
 */
using Utilities;
using Cyleno.Retriever.WMI;
using Cyleno.Retriever.WMI.Inventory;
using System.Management;
using DataSets;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    public class LogicalDisk : PropertiesRetriever
    {
        private const string VolumeSerialNumber_Property = "VolumeSerialNumber";

        public LogicalDisk(ManagementObject mo, PropertiesRetriever parent)
            : base(mo, parent)
        {
            _objectType = VIObjectType.HV_LogicalDisk;
        }

        protected override string getKey()
        {
            // Instances of the ClusterDiskPartition subclass are keyed by their parent's name and
            // their own name rather than by the volume serial number.
            if (this is ClusterDiskPartition)
            {
                return ObjectKeyGenerator.GenerateHVLogicalDiskKey(
                    ParentHVHost != null ? ParentHVHost.Key : ServerName,
                    Parent.Name,
                    Name);
            }
            else
            {
                // This branch uses ParentHVHost.Name when a parent host exists, and falls back to
                // the server name otherwise, as the first argument does.
                return ObjectKeyGenerator.GenerateHVLogicalDiskKey(
                    ParentHVHost != null ? ParentHVHost.Key : ServerName,
                    ParentHVHost != null ? ParentHVHost.Name : ServerName,
                    _mo.GetStringValue(VolumeSerialNumber_Property));
            }
        }

        protected override void retrieve()
        {
            base.retrieve();

            // A property is added only when WMI returns a non-null value, so absent fields are
            // left out of the map rather than stored as null.
            if (_mo.GetValue("Name") != null)
                _properties.Add(VIPropType.Name, _mo.GetValue("Name"));

            // Size and FreeSpace are stored under the virtual disk space property types.
            if (_mo.GetValue("Size") != null)
                _properties.Add(VIPropType.VirtualDiskSpacePropType, _mo.GetValue("Size"));

            if (_mo.GetValue("FreeSpace") != null)
                _properties.Add(VIPropType.VirtualFreeDiskSpacePropType, _mo.GetValue("FreeSpace"));

            if (_mo.GetValue("FileSystem") != null)
                _properties.Add(VIPropType.Filesystem, _mo.GetValue("FileSystem"));
        }
    }
}
