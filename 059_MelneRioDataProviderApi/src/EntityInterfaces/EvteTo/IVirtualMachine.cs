using System;
using System.Runtime.InteropServices;

using MelneRio.Enums.CaldeRex;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Virtual machine entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("7D579A81-5320-4b4f-B459-4F55B3D2FCB3")]
    public interface IVirtualMachine : IMoRef, IObjectPermissions
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// UUID.
        /// </summary>
        string Uuid { get; }

        /// <summary>
        /// Instance UUID.
        /// </summary>
        string InstanceUuid { get; }

        /// <summary>
        /// Guest OS name.
        /// </summary>
        string GuestOsName { get; }

        /// <summary>
        /// Guest host name.
        /// </summary>
        string GuestHostName { get; }

        /// <summary>
        /// IP addresses.
        /// </summary>
        string[] IpAddresses { get; }

        /// <summary>
        /// Annotation.
        /// </summary>
        string Annotation { get; }

        /// <summary>
        /// CPU count.
        /// </summary>
        int CpuCount { get; }

        /// <summary>
        /// Memory size in MB.
        /// </summary>
        int MemorySizeMb { get; }

        /// <summary>
        /// Total disk capacity.
        /// </summary>
        long TotalDiskCapacity { get; }

        /// <summary>
        /// Vitaul disk count.
        /// </summary>
        int VirtualDiskCount { get; }

        /// <summary>
        /// Snapshot directory.
        /// </summary>
        string SnapshotDirectory { get; }

        /// <summary>
        /// Version.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Total datastore committed.
        /// </summary>
        long TotalDatastoreCommitted { get; }

        /// <summary>
        /// Total datastore uncommitted.
        /// </summary>
        long TotalDatastoreUncommitted { get; }

        /// <summary>
        /// Total datastore unshared.
        /// </summary>
        long TotalDatastoreUnshared { get; }

        /// <summary>
        /// Power state.
        /// </summary>
        VmPowerState PowerState { get; }

        /// <summary>
        /// Connection state.
        /// </summary>
        VmConnectionState ConnectionState { get; }

        /// <summary>
        /// Tools status.
        /// </summary>
        VmToolsStatus ToolsStatus { get; }

        /// <summary>
        /// Boot time.
        /// </summary>
        DateTime BootTime { get; }

        /// <summary>
        /// Resource pool.
        /// </summary>
        IMoRef ResourcePool { get; }

        /// <summary>
        /// Host system.
        /// </summary>
        IMoRef HostSystem { get; }

        /// <summary>
        /// Fault tolerance info.
        /// </summary>
        IVmFaultTolerance FaultToleranceInfo { get; }

        /// <summary>
        /// Guest disks.
        /// </summary>
        IVmGuestDisk[] GuestDisks { get; }

        /// <summary>
        /// Virtual disks.
        /// </summary>
        IVmVirtualDisk[] VirtualDisks { get; }

        /// <summary>
        /// Datastore usages.
        /// </summary>
        IVmDatastoreUsage[] DatastoreUsages { get; }

        /// <summary>
        /// Snapshots.
        /// </summary>
        IVmSnapshot[] Snapshots { get; }

        /// <summary>
        /// Snapshot age.
        /// </summary>
        DateTime SnapshotAge { get; }

        /// <summary>
        /// Snapshot count.
        /// </summary>
        int SnapshotCount { get; }

        /// <summary>
        /// Current snapshot moref value.
        /// </summary>
        string CurrentSnapshotMorefValue { get; }

        /// <summary>
        /// Current snapshot name.
        /// </summary>
        string CurrentSnapshotName { get; }

        /// <summary>
        /// Vm is backup replica.
        /// </summary>
        bool IsBackupReplica { get; }

        /// <summary>
        /// Vm is CDP replica.
        /// </summary>
        bool IsCdpReplica { get; }

        /// <summary>
        /// Vm backup temp snapshot min time.
        /// </summary>
        DateTime BackupTempSnapshotMinTime { get; }

        /// <summary>
        /// Folder MoRef
        /// </summary>
        string FolderMoref { get; }
    }

    /// <summary>
    /// Virtual machine datastore usage.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("8011990F-E90A-4203-BBDA-438CCBDC3249")]

    public interface IVmDatastoreUsage
    {
        /// <summary>
        /// Datastore MoRef value.
        /// </summary>
        string DatastoreMorefValue { get; set; }

        /// <summary>
        /// Committed.
        /// </summary>
        long Commited { get; set; }

        /// <summary>
        /// Uncommitted.
        /// </summary>
        long Uncommited { get; set; }

        /// <summary>
        /// Unshared.
        /// </summary>
        long Unshared { get; set; }
    }

    /// <summary>
    /// Virtual machine Fault Tolerance info.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("C3FB50B8-81E0-4d9e-9CE9-E2C8E91B8745")]
    public interface IVmFaultTolerance
    {
        /// <summary>
        /// FT role.
        /// </summary>
        int Role { get; }
    }

    /// <summary>
    /// Virtual machine FT primary info.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("3A4058D6-7549-46db-A196-E01F96373AD3")]
    public interface IVmFaultTolerancePrimary : IVmFaultTolerance
    {
        /// <summary>
        /// Secondaries.
        /// </summary>
        IMoRef[] Secondaries { get; }
    }

    /// <summary>
    /// Virtual machine FT secondary info.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("7D5A6620-D27F-4031-BC20-F1738AAA1F0A")]
    public interface IVmFaultToleranceSecondary : IVmFaultTolerance
    {
        /// <summary>
        /// Primary.
        /// </summary>
        IMoRef Primary { get; }
    }

    /// <summary>
    /// Virtual machine guest disk.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("2C2C254F-277E-451e-AF3C-08155B766001")]
    public interface IVmGuestDisk
    {
        /// <summary>
        /// Path.
        /// </summary>
        string Path { get; }

        /// <summary>
        /// Free spece.
        /// </summary>
        long _FreeSpace { get; }

        /// <summary>
        /// Capacity.
        /// </summary>
        long Capacity { get; }
    }

    /// <summary>
    /// Virtual machine MKS ticket.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("175322CB-D282-4597-98F0-B4BC6DA19ABD")]
    public interface IVmMksTicket
    {
        /// <summary>
        /// Config file.
        /// </summary>
        string ConfigFile { get; }
        
        /// <summary>
        /// Host.
        /// </summary>
        string Host { get; }
        
        /// <summary>
        /// Port.
        /// </summary>
        int Port { get; }
        
        /// <summary>
        /// SSL thumbprint.
        /// </summary>
        string SslThumbprint { get; }
        
        /// <summary>
        /// Ticket.
        /// </summary>
        string Ticket { get; }
    }

    /// <summary>
    /// Virtual machine snapshot.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1CB27A1F-3125-4B7F-B235-0D3536717491")]
    public interface IVmSnapshot
    {
        /// <summary>
        /// ID.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Description.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Is quiesced.
        /// </summary>
        bool Quiesced { get; }

        /// <summary>
        /// Created time.
        /// </summary>
        DateTime CreatedTime { get; }

        /// <summary>
        /// State.
        /// </summary>
        VmPowerState State { get; }

        /// <summary>
        /// Parent ID.
        /// </summary>
        int ParentId { get; }

        /// <summary>
        /// Moref value.
        /// </summary>
        string MorefValue { get; }
    }

    /// <summary>
    /// Virtual machine virtual disk.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("A4864FDF-83E0-4101-BF67-E6C2AB5BE5E7")]
    public interface IVmVirtualDisk
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Capacity bytes.
        /// </summary>
        long CapacityBytes { get; }

        /// <summary>
        /// Current delta size bytes.
        /// </summary>
        long CurrentDeltaSizeBytes { get; }

        /// <summary>
        /// Has VCD system snapshot.
        /// </summary>
        bool HasVcdSystemSnapshot { get; }

        /// <summary>
        /// Snapshot moref value.
        /// </summary>
        string SnapshotMorefValue { get; }

        /// <summary>
        /// Datastore MoRef value.
        /// </summary>
        string DatastoreMorefValue { get; set; }
    }
}
