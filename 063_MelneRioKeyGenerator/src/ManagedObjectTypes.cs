/*
 * Holds object type names as compile-time string constants for comparing or passing object kinds;
 * C# copies const values into every assembly that uses them, so changing one requires rebuilding
 * those callers.
 */
namespace MelneRio.KeyGenerator
{
    public static class ManagedObjectTypes
    {
        #region Constants

        public const string VirtualMachineType = "VirtualMachine";
        public const string DatacenterType = "Datacenter";
        public const string ClusterComputeResourceType = "ClusterComputeResource";
        public const string ResourcePoolType = "ResourcePool";
        public const string VirtualAppType = "VirtualApp";
        public const string HostSystemType = "HostSystem";
        public const string DatastoreType = "Datastore";
        public const string HostProfilesType = "HostProfile";
        public const string FolderType = "Folder";
        public const string DistributedVirtualPortgroupType = "DistributedVirtualPortgroup";
        public const string DistributedVirtualSwitchType = "DistributedVirtualSwitch";
        public const string EvtetoDistributedVirtualSwitchType = "EvtetoDistributedVirtualSwitch";
        /// <summary>
        /// The member name and its value differ here: DatastoreCluster holds "StoragePod", so
        /// matches must use the value.
        /// </summary>
        public const string DatastoreCluster = "StoragePod";
        #endregion
    }
}
