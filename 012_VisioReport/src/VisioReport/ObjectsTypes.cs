/*
 * String constants naming stencil master shapes for virtual infrastructure objects, a second set
 * of special names (fault-tolerance postfixes, VM states, configuration, datastore and grouping
 * variants), and a bit-flag enum of text styles. A name looked up by these constants must match
 * its stencil master exactly, so renaming a value here means renaming the master too.
 */
using System;

namespace VisioReport
{
    /// <summary>
    /// Object types - names of master shapes in stencil
    /// </summary>
    static class ObjectsTypes
    {
        #region Constants
        //Objects -- Shape master names
        public const string VIRTUAL_MACHINE = "VirtualMachine";
        /// <summary>
        /// The network-less and orphaned virtual machine variants are separate masters from
        /// VIRTUAL_MACHINE, not modifiers of it.
        /// </summary>
        public const string OT_VIRTUAL_MACHINE_NO_NETWORK = "VirtualMachineNoNetwork";
        public const string OT_VIRTUAL_MACHINE_ORPHANED = "OrphanedVirtualMachine";
        public const string HOST_SYSTEM = "HostSystem";
        public const string OT_PHYSICAL_NIC = "PhysicalNic";
        public const string OT_SERVICE_NIC = "ServiceNic";
        public const string OT_HOST_VIRTUAL_SWITCH = "HostVirtualSwitch";
        public const string NETWORK = "Network";
        public const string NETWORK_DISCONNECTED = "NetworkDisconnected";
        public const string MISSING_NETWORK = "MissingNetwork";
        public const string OT_VM_KERNEL = "VMKernel";
        public const string OT_SERVICE_CONSOLE = "ServiceConsole";
        public const string OT_TEMPLATE_CONFIG = "TemplateConfig";
        public const string OT_TEMPLATE_RELATIONS = "TemplateRelations";
        public const string LUN = "Lun";
        public const string OT_STORAGE_LUN = "StorageLun";
        public const string OT_TARGET = "Target";
        public const string OT_STORAGE_ADAPTER = "StorageAdapter";
        public const string STORAGE = "Storage";
        public const string SHARED_STORAGE = "SharedStorage";
        public const string HOST_SYSTEM_CONFIG = "HostSystemConfig";
        public const string CLUSTER_COMPUTE_RESOURCE = "ClusterComputeResource";
        public const string DATACENTER = "Datacenter";
        public const string FOLDER = "Folder";


        public const string VIRTUAL_APP = "VirtualApp";
        public const string OT_RESOURCE_POOL = "ResourcePool";
        public const string OT_ROOT_RESOURCE_POOL = "RootResourcePool";   
        #endregion
    }


    /// <summary>
    /// Names that are not plain object types: postfixes, VM and datastore state variants,
    /// configuration markers and the generic Group and Rectangle shapes.
    /// </summary>
    static class SpecialObjectTypes
    {
        #region Constants
        /// <summary>
        /// Both postfixes start with an underscore, so concatenating one after a base name keeps
        /// the two parts apart, e.g. "VirtualMachine" + Postfix_FT_Primary gives
        /// "VirtualMachine_Postfix_FT_Primary".
        /// </summary>
        public const string Postfix_FT_Primary = "_Postfix_FT_Primary";
        public const string Postfix_FT_Secondary = "_Postfix_FT_Secondary";
        public const string VMOTION_CONFIG = "VMotionConfig";
        public const string NO_REPORT = "NoReport";
        public const string PROBLEM_VM = "ProblemVM";
        public const string RUNNING_VM = "RunningVM";
        public const string ERROR_VM = "ErrorVM";
        public const string ONE_STORE_CONFIG = "OneStoreConfig";
        public const string MANY_STORES_CONFIG = "ManyStoresConfig";
        public const string NO_STORE_CONFIG = "NoStoreConfig";
        public const string ONE_NETWORK_CONFIG = "OneNetworkConfig";
        public const string MANY_NETWORKS_CONFIG = "ManyNetworksConfig";
        public const string EMPTY_NETWORKS_CONFIG = "EmptyNetworksConfig";
        public const string EMPTY_CLUSTERS_CONFIG = "EmptyClustersConfig";
        public const string FREEDATASTORE = "FreeDatastore";
        public const string MEDIUMDATASTORE = "MediumDatastore";
        public const string FULLDATASTORE = "FullDatastore";
        public const string VIRTUAL_DISK = "VirtualDisk";
        public const string LOST_SPACE = "LostSpace";
        public const string CONFIG = "Config";
        /// <summary>
        /// Unlike the other values here, this one contains a space, so any match against it must
        /// include the space.
        /// </summary>
        public const string INVALID_CONFIG = "Invalid Config";

        public const string VIRTUAL_APP_STARTED = "VirtualAppStarted";
        public const string GROUP = "Group";
        public const string RECTANGLE = "Rectangle"; 
        #endregion
    }

    /// <summary>
    /// Text format styles to be applied to text
    /// </summary>
    enum VisTextStyle
    {
        /// <summary>
        /// Each value is a distinct power of two, so styles combine with bitwise OR: visBold |
        /// visUnderLine = 5, and (5 &amp; visItalic) == 0 shows italic is off. The enum has no
        /// Flags attribute, so a combined value prints as its number, such as "5".
        /// </summary>
        visBold = 1,
        visItalic = 2,
        visUnderLine = 4,
        visSmallCaps = 8
    };
}
