/*
 * Holds the WMI class, association, query and property names for the Hyper-V virtualization,
 * failover cluster and CIMV2 namespaces used by InventoryBuilder and InventoryHelper. Keeping them
 * as constants means every query and property read uses the same spelling.
 */
using System;
using System.Management;
using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.HyperV.Entities;

namespace MelneRio.DataProvider.HyperV.Inventory
{
    internal static class HvConstants
    {
    public static class Classes
    {
        public const string VirtSetData = "Msvm_VirtualSystemSettingData";
        public const string CLUSTER_NODE = "MSCluster_Node";
        public const string ComputerSystem = "Msvm_ComputerSystem";
    }

    public static class Associations
    {
        /// <summary>
        /// GetHostSnapshots uses PreviousSetting for V1 invokers and switches to SnapshotOfSystem
        /// when the invoker reports IsV2.
        /// </summary>
        public const string PreviousSetting = "Msvm_PreviousSettingData";
        public const string SnapshotOfSystem = "Msvm_SnapshotOfVirtualSystem";
    }

    public static class Queries
    {
        public const string SELECT_OS = "SELECT Caption, Version FROM Win32_OperatingSystem";

        /// <summary>
        /// Selects only Signature, which GatherPhysicalDisks compares with Win32_DiskDrive
        /// signatures to drop shared cluster disks.
        /// </summary>
        public const string CLUSTER_SHARED_DISKS = "SELECT Signature FROM MSCluster_Disk";
    }

    public static class Properties
    {
    public const string CAPTION = "Caption";
    public const string ELEMENTNAME = "ElementName";
    public const string FAULT_STATE = "FaultState";
    public const string MAJOR_VERSION = "MajorVersion";
    public const string MINOR_VERSION = "MinorVersion";
    public const string NAME = "Name";
    public const string SIGNATURE = "Signature";
    public const string POWER_STATE = "PowerState";
    public const string VERSION = "Version"; };
    }
}
