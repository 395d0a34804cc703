/*
 * Maps object types to TableContentInfo values that carry only a caption, with sProps and
 * sWithoutProps set to null. The type-based lookup and the fixed getters use the same captions for
 * the same kinds, except "Shared Datastores", which only its own getter gives. Each call returns a
 * new value, so changing one result does not affect later calls.
 */
using System;

namespace ReportWriters
{
    public static class TableContentInfoGenerator
    {
        /// <summary>
        /// The local is assigned field by field and then returned, so TableContentInfo is a value
        /// type; every field is set before it is returned.
        /// </summary>
        private static TableContentInfo CreateTableContentInfoByCaption(string caption)
        {
            TableContentInfo tblInfo;
            tblInfo.sProps = null;
            tblInfo.sWithoutProps = null;
            tblInfo.sCaption = caption;

            return tblInfo;
        }
        /// <summary>
        /// An unlisted type throws ArgumentException with the type name in the message, so adding a
        /// VIObjectType member needs a branch here.
        /// </summary>
        public static TableContentInfo GetTableContentInfoByObjectType(DataSets.VIObjectType type)
        {
            // Branches are tested in order, but each type has only one branch, so their order does
            // not change the result.
            if (type == DataSets.VIObjectType.Storage)
                return CreateTableContentInfoByCaption("Datastores");
            else if (type == DataSets.VIObjectType.VirtualMachine)
                return CreateTableContentInfoByCaption("Virtual Machines");
            else if (type == DataSets.VIObjectType.HostSystem)
                return CreateTableContentInfoByCaption("Hosts");
            else if (type == DataSets.VIObjectType.PNIC)
                return CreateTableContentInfoByCaption("Physical Adapters");
            else if (type == DataSets.VIObjectType.VSwitch)
                return CreateTableContentInfoByCaption("Virtual Switches");
            else if (type == DataSets.VIObjectType.Network)
                return CreateTableContentInfoByCaption("Networks");
            else if (type == DataSets.VIObjectType.VMKernel)
                return CreateTableContentInfoByCaption("VMKernels");
            else if (type == DataSets.VIObjectType.ServiceConsole)
                return CreateTableContentInfoByCaption("Service Consoles");
            else if (type == DataSets.VIObjectType.Datacenter)
                return CreateTableContentInfoByCaption("Datacenters");
            else if (type == DataSets.VIObjectType.CustomAttribute)
                return CreateTableContentInfoByCaption("Custom Attributes");
            else if (type == DataSets.VIObjectType.ResourcePool)
                return CreateTableContentInfoByCaption("Resource Pools");
            else if (type == DataSets.VIObjectType.ClusterComputeResource)
                return CreateTableContentInfoByCaption("Clusters");
            else if (type == DataSets.VIObjectType.Folder)
                return CreateTableContentInfoByCaption("Folders");
            else if (type == DataSets.VIObjectType.iSCSIAdapter)
                return CreateTableContentInfoByCaption("iSCSI Adapters");
            else if (type == DataSets.VIObjectType.ScsiAdapter)
                return CreateTableContentInfoByCaption("SCSI Adapters");
            else if (type == DataSets.VIObjectType.LUN)
                return CreateTableContentInfoByCaption("LUNs");
            else if(type == DataSets.VIObjectType.VirtualApp)
                return CreateTableContentInfoByCaption("Virtual Applications");
            else if (type == DataSets.VIObjectType.DVSwitch)
                return CreateTableContentInfoByCaption("Distributed Virtual Switch");
            else if (type == DataSets.VIObjectType.DVPort)
                return CreateTableContentInfoByCaption("Distributed Virtual Portgroup");
            else if (type == DataSets.VIObjectType.DVPortEntry)
                return CreateTableContentInfoByCaption("Distributed Virtual Port");
            else if (type == DataSets.VIObjectType.HostProfile)
                return CreateTableContentInfoByCaption("Host profile");
            else if (type == DataSets.VIObjectType.License)
                return CreateTableContentInfoByCaption("License");
            else
                throw new ArgumentException("No table content info is defined for type "+ type.ToString());
        }



        /// <summary>
        /// Gives the same caption as the Storage branch of GetTableContentInfoByObjectType.
        /// </summary>
        public static TableContentInfo GetStorageTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Datastores");
        }
        /// <summary>
        /// This is the only way to get the "Shared Datastores" caption; no type maps to it.
        /// </summary>
        public static TableContentInfo GetRemoteStorTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Shared Datastores");
        }
        /// <summary>
        /// Same value as the VirtualMachine branch.
        /// </summary>
        public static TableContentInfo GetVMTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Virtual Machines");
        }

        /// <summary>
        /// Same value as the HostSystem branch.
        /// </summary>
        public static TableContentInfo GetServersTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Hosts");
        }

        public static TableContentInfo GetPNicTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Physical Adapters");
        }
        public static TableContentInfo GetVSwitchTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Virtual Switches");
        }
        public static TableContentInfo GetVMKernelTableContentInfo()
        {
            return CreateTableContentInfoByCaption("VMKernels");
        }
        public static TableContentInfo GetNetworksTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Networks");
        }
        public static TableContentInfo GetServiceConsoleTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Service Consoles");
        }
        public static TableContentInfo GetDatacenterTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Datacenters");
        }
        public static TableContentInfo GetCustomAttributeContentInfo()
        {
            return CreateTableContentInfoByCaption("Custom Attributes");
        }

        public static TableContentInfo GetResourcePoolContentInfo()
        {
            return CreateTableContentInfoByCaption("Resource Pools");
        }
        public static TableContentInfo GetClustersTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Clusters");
        }
        public static TableContentInfo GetFolderTableContentInfo()
        {
            return CreateTableContentInfoByCaption("Folders");
        }
        public static TableContentInfo GetiScsiAdaptersContentInfo()
        {
            return CreateTableContentInfoByCaption("iSCSI Adapters");
        }
        /// <summary>
        /// The caption matches the ScsiAdapter branch, not the iSCSI one.
        /// </summary>
        public static TableContentInfo GetParallelScsiAdaptersInfo()
        {
            return CreateTableContentInfoByCaption("SCSI Adapters");
        }
        /// <summary>
        /// Same value as the LUN branch.
        /// </summary>
        public static TableContentInfo GetLunInfo()
        {
            return CreateTableContentInfoByCaption("LUNs");
        }
    }

}
