using System.Runtime.InteropServices;

using MelneRio.Enums.CaldeRex;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Datastore entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("04EE41D5-AC12-4120-BFBE-E16F7780DB87")]
    public interface IDatastore : IMoRef, IObjectPermissions
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Datastore type.
        /// </summary>
        DsType DatastoreType { get; }

        /// <summary>
        /// Datastore free space.
        /// </summary>
        long DatastoreFreeSpace { get; }

        /// <summary>
        /// Datastore capacity.
        /// </summary>
        long DatastoreCapacity { get; }

        /// <summary>
        /// Datastore Uncommitted.
        /// </summary>
        long DatastoreUncommitted { get; }

        /// <summary>
        /// Datacenter.
        /// </summary>
        IMoRef Datacenter { get; }

        /// <summary>
        /// Browser.
        /// </summary>
        IMoRef Browser { get; }

        /// <summary>
        /// Parent.
        /// </summary>
        IMoRef Parent { get; }

        /// <summary>
        /// Vms.
        /// </summary>
        IMoRef[] Vms { get; }

        /// <summary>
        /// Vm count.
        /// </summary>
        int VmCount { get; }

        /// <summary>
        /// Host count.
        /// </summary>
        int HostCount { get; }

        /// <summary>
        /// Accessible state.
        /// </summary>
        DsAccessibleState AccessibleState { get; }

        /// <summary>
        /// Url.
        /// </summary>
        string Url { get; }

        /// <summary>
        /// Maintenance mode.
        /// </summary>
        int MaintenanceMode { get; }
    }
}
