using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;

namespace MelneRio.DataProvider.Api.EntityInterfaces.HyperV {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("F9B438C7-F246-4c12-8F6F-9EDF81DFC33A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvHost :
        IMoRef
    {
        string Name { get; }            // Name
        IMoRef Parent { get; }           // Cluster, HostGroup
        
        /// <summary>
        /// Stored as an int but holds HsConnectionStates values; cast before comparing.
        /// </summary>
        int ConnectionState { get; }    //HsConnectionStates
        /// <summary>
        /// Holds HsPowerStates values as an int.
        /// </summary>
        int PowerState { get; }         //HsPowerStates

        /// <summary>
        /// No unit is stated here, unlike MemoryReserveMb and FreeMemoryKb below.
        /// </summary>
        ulong MemorySize { get; }        //Memory related
        uint NumberOfLogicalProcessors { get; } //Processor's related
        uint NumberOfPhysProcessors { get; }
        uint CpuFrequency { get; }      //MHz
        string CpuName { get; }
        int TerminalPort { get; }
        bool IsMaintenanceModeEnabled { get; }
        int SocketCount { get; }
        bool HasCsvDisks { get; }       //don't take into account that CSV is enabled but no CSV disks
        int CsvVersion { get; }


        bool HasShares { get;}              // SMB Shares
        /// <summary>
        /// Units differ between these two values: reserve is in MB and free memory in KB. Scale by
        /// 1024 before comparing them.
        /// </summary>
        long MemoryReserveMb { get;}        // MB - Amount of memory reserved for parent partition
        long FreeMemoryKb { get;}           // KB - physical memory not currently allocated to VMs

        IHvService[] Services { get; }               // Host's WMI class Win32_Service's rows
        string[] NetworkAdapters { get; }            // Host's WMI class Win32_NetworkAdapter's rows
        string[] StorageAdapters { get; }            // Host's WMI class Win32_DiskDrive's rows
        string ActivePowerPlan { get; }              // Host's WMI class Win32_PowerPlan's rows
        string OsVersion { get; }                    // Host's WMI class Win32_OperatingSystem's Version+CSDVersion
        bool IsRdpPrinterRedirectDisabled { get; }   // Host's WMI class Win32_TSRemoteControlSetting's PolicyColorDepth+PolicyRemoteFX+PolicyResolution+DisableRedirectionOverRDP
        bool HasVms { get; }                         // if calculated value from VMs
    }

    [ComVisible(true)]
    [Guid("AACB0D1F-D50B-4ef9-BC69-AAA7339CC478")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvHostGroup :
        IMoRef
    {
        string Name { get; }            // Name
        IMoRef Parent { get; }           // Not Null for Nested HostGroups
    }

    [ComVisible(true)]
    [Guid("DF294D8D-228D-4f08-A592-52CF2C96AEC0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvCluster :
        IMoRef
    {
        string Name { get; }            // Name
        IMoRef Parent { get; }           // Not null when Cluster in HostGroup

        int ConnectionState { get; }    //HsConnectionStates

        string OsCaption { get; }       // WMI:Win32_OperatingSystem's Caption property
        string OsVersion { get; }       // WMI:Win32_OperatingSystem's Version property
        int CsvVersion { get; }
        bool HasShares { get; }
        int ReserveState { get; }       // Enabled/Disabled/EnabledNoOverrides
    }

    [ComVisible(true)]
    [Guid("8C339480-70C1-4e7d-BBCF-0BB825A3DF98")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvCsvDisk :
        IMoRef
    {
        string Name { get; }            // Name
        IMoRef Parent { get; }           // Must be Cluster
        int State { get; }              // Online/Maintenance/Offline
        /// <summary>
        /// These sizes are in MB and stored as uint, unlike IHvPhysicalDisk, which uses ulong
        /// bytes.
        /// </summary>
        uint Capacity { get; }           // MB
        uint DiskFreeSpace { get; }      // MB - Free space on CSV disk
        uint ProvisionedSpace { get; }   // MB - Allocated space of VHDs and other files on CSV disk.


        int Version { get; }            // Version of CSV Volume 1 = Windows Server 2012 R2, 2 = Windows Server 2016
        string Path { get; }            // Path = "C:\ClusterStorage\Volume1"
        bool IsMaintenanceModeEnabled { get; }
    }

    [ComVisible(true)]
    [Guid("DA04E408-01BA-4c29-A8CC-B30B5055B910")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvPhysicalDisk :
        IMoRef
    {
        string Name { get; }            // Name
        IMoRef Parent { get; }           // Host or Cluster (if disk is part of CSV)
        /// <summary>
        /// Values are in bytes. Divide by 1048576 to compare with IHvCsvDisk, which uses MB.
        /// </summary>
        ulong Capacity { get; }         // Bytes
        ulong Unallocated { get; }      // Bytes
        ulong DiskFreeSpace { get; }    // Bytes
        string Path { get; }            // Disk path for hyper-v disks and full description string for fc/iscsi/ibfc
    }

    [ComVisible(true)]
    [Guid("6B3D96C7-B233-4061-B515-C022FBB5CED4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvService
    {
        string Name { get; }
        string DisplayName { get; }
        string Description { get; }
        string Path { get; }
        uint ProcessId { get; }
        bool Started { get; }
        string StartName { get; }
        DateTime InstallDate { get; }
        int State { get; }
        int StartMode { get; }
        int Type { get; }       //ServiceType
        int ErrorControl { get; }
    }

    [ComVisible(true)]
    [Guid("7B48FBDC-2743-4E20-8A35-33BAB8955B9C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvShare :
    IMoRef
    {
        string Name { get; }            // Name
        bool IsHa { get; }              // Ha share must have HostGroup as a Parent
        IMoRef Parent { get; }          // HostGroup or Standalone Host
        ulong Capacity { get; }           // Total capacity in bytes [WMI: Win32_MappedLogicalDisk[Size]]
        ulong DiskFreeSpace { get; }      // Bytes - Free space [WMI: Win32_MappedLogicalDisk[FreeSpace]]
        /// <summary>
        /// Bytes in a uint cap out near 4 GiB, while Capacity and DiskFreeSpace use ulong.
        /// </summary>
        uint ProvisionedSpace { get; }   // Bytes - Allocated space for VMs (GetVhdParentAndSize for all Vms on this share)
        string[] VhdPaths { get; }        // List of full vhd paths on the share
        IMoRef[] Vms { get; }            // Vms on the share
    }

    [ComVisible(true)]
    [Guid("569F2422-2E09-4049-8ECB-D7C652D2E18D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvShareHost
    {
        string Name { get; }
        IMoRef Parent { get; }
    }

    [ComVisible(true)]
    [Guid("CEFCE7D4-67A1-445f-80D4-F565E83A4B94")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvVirtualMachine :
        IMoRef
    {
        string Name { get; }            // Name
        IMoRef Host { get; }           // for a clustered and for a standalone host
        IMoRef Cluster { get; }        // for a clustered host only

        string[] IpAddress { get; }     //Guest System's IPv4 addresses
        string DnsName { get; }         //Guest system's DNS name
        string GuestOs { get; }         //Guest system's caption
        bool DynMemoryEnabled { get; }  //Is Dynamic memory enabled?
        /// <summary>
        /// VmAssignedMemory is in bytes as a ulong. AssignedMemory is a signed long with no unit
        /// stated.
        /// </summary>
        ulong VmAssignedMemory { get; }  //physical memory on the guest virtual machine Bytes
        long AssignedMemory { get; }    //for a disk counters
        ulong MemReservation { get; }    //Bytes - Minimum for DynMemory
        ulong MemLimit { get; }          //Maximum for DynMemory
        /// <summary>
        /// Example from the rule given: 2 VM CPUs on a host with 4 cores gives a value of 8.
        /// </summary>
        int CpuCount { get; }           //Count of CPUs (VM's value * Host's Core count)
        long CpuMhz { get; }            //CPU frequency MHz
        string Guid { get; }            //VM Id
        ulong OnTimeInMilliseconds { get; } //Milliseconds
        int InstalledServicesCount { get; } //count of Hyper-V services on the guest
        int LaunchedServicesCount { get; }  //count of launched Hyper-V services on the guest
        /// <summary>
        /// Holds HsPowerStates values as an int.
        /// </summary>
        int PowerState { get; }         //HsPowerStates
        IMoRef[] Datastores { get; }     //all Vhds are on the same datastore
        IHvVmVhd[] Vhds { get; }         //Only to calculate disks usage
        bool IsReplica { get; }         //Hyper-V Replica feature
        long TotalDatastoreCommitted { get; }
        long TotalDatastoreUncommitted { get; }
        IHvVmIntegrationService[] IntegrationServices { get; } //Vm's WMI class Msvm_IntegrationService's rows
        string SnapshotFolder { get; }  //Path to Snapshots directory
        int VssSvcState { get; }        //State of "Hyper-V Volume Shadow Copy Requestor" service of the Vm
        int VssSvcStartMode { get; }    //Start mode of the "Hyper-V Volume Shadow Copy Requestor" service of the Vm
        string VssUpdateError { get; }  //Can't get info about "Hyper-V Volume Shadow Copy Requestor" error
        IVmGuestDisk[] GuestDisks { get; }     //guest system disk volumes - Used with PowerCLI only
        IHvVmShapshot[] Snapshots { get; }
        bool IsShielded { get; }
        bool IsMissing { get; }
        /// <summary>
        /// UTC, unlike IHvVmVhd.CreationTime, which is local time.
        /// </summary>
        DateTime BootTimeUtc { get; }
    }

    [ComVisible(true)]
    [Guid("016A1392-131B-4547-86EB-3D42FA236E5F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvVirtualSwitch :
        IMoRef
    {
        string Name { get; }
        IHvHost Host { get; }        // ParentId is the host's "path"
    }

    [ComVisible(true)]
    [Guid("4CC13A30-2287-484B-AA96-5753D1C2F7A2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvVmIntegrationService
    {
        string WmiClassName { get; }
        string DisplayName { get; }
        bool IsLaunched { get; }
    }

    [ComVisible(true)]
    [Guid("D829F58F-77FC-451B-A37A-2132D83F560B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvVmSnapshotFile
    {
        string Path { get;}
        ulong FileSize { get;}
    }

    /// <summary>
    /// Amount of entities: Vd1 -> N -> Vd2[ds1, ds1] -> N -> Vd3[ds2] = Vd2[ds1], Vd3[ds2]
    /// </summary>
    [ComVisible(true)]
    [Guid("EC33D225-E7F1-43A2-B288-C02218564882")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvVmVhd
    {
        string Name { get; }
        string Path { get; }
        string ParentPath { get; }
        long FileSize { get;}
        long MaxInternalSize { get;}   // Disk size for ref counter Summary.Vhd/HdCapacity
        /// <summary>
        /// Local time; convert before comparing with BootTimeUtc.
        /// </summary>
        DateTime CreationTime { get;}   // LocalTime
        bool IsSnapshot { get; }
        /// <summary>
        /// Settable, along with the two delta sizes, so the caller can fill these in after loading.
        /// </summary>
        bool IsCurrentSnapshot
        {
            get;
            set;
        }
        long DeltaSizeBytes
        {
            get;
            set;
        }
        long DeltaMaxSizeBytes
        {
            get;
            set;
        }
        IHvVmSnapshotFile[] Files { get; }
        /// <summary>
        /// Null unless the host has a remote connection, so check before use.
        /// </summary>
        IMoRef Datastore { get; }       //is not null only when HasRemoteConnection
        /// <summary>
        /// 1 means vhd and 2 means vhdx; other values are not defined here.
        /// </summary>
        int Format { get;}              //1 = vhd, 2 = vhdx
    }

    [ComVisible(true)]
    [Guid("02416EE1-922A-469B-918C-E6F17897A1A6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvVmShapshot
    {
        string Name { get; }
        DateTime CreationTime { get; }
        string MorefValue { get; }
    }

    [ComVisible(true)]
    [Guid("10484764-7A69-4d76-A4DC-6ADE71AFB35A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHvScVmmServer :
        IMoRef
    {
        string Name { get; }
        string Version { get; }
    }

}
