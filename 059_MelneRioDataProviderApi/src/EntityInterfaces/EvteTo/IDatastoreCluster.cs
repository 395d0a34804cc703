using System.Runtime.InteropServices;

using MelneRio.Enums.CaldeRex;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Datastore cluster entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CF3E9694-EBEA-474f-9F13-8E4359E5E630")]
    public interface IDatastoreCluster : IMoRef, IObjectPermissions
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Parent.
        /// </summary>
        IMoRef Parent { get; }

        /// <summary>
        /// Capacity bytes.
        /// </summary>
        long CapacityBytes { get; }

        /// <summary>
        /// Free space bytes.
        /// </summary>
        long FreeSpaceBytes { get; }

        /// <summary>
        /// Datastore largest free space bytes.
        /// </summary>
        long DatastoreLargestFreeSpaceBytes { get; }

        /// <summary>
        /// DataStores type.
        /// </summary>
        DsType DatastoresType { get; }

        /// <summary>
        /// Is IO metrics enabled.
        /// </summary>
        bool IoMetricsEnabled { get; }

        /// <summary>
        /// Is Storage DRS enabled.
        /// </summary>
        bool StorageDrsEnabled { get; }

        /// <summary>
        /// Automation level.
        /// </summary>
        DsClusterAutomationLevel AutomationLevel { get; }

        /// <summary>
        /// Used space threshold.
        /// </summary>
        int UsedSpaceThreshold { get; }

        /// <summary>
        /// IO latency threshold.
        /// </summary>
        int IoLatencyThreshold { get; }
    }
}
