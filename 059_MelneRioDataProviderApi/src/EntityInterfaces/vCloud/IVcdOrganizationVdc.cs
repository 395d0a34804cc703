using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Cloud organization virtual datacenter entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DD7F7981-2FAF-465F-BB2D-22512E40C8CA")]
    public interface IVcdOrganizationVdc : IMoRef, IObjectPermissions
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
        /// Href.
        /// </summary>
        string Href { get; }

        /// <summary>
        /// Allocation model.
        /// </summary>
        int AllocationModel { get; }

        /// <summary>
        /// CPU allocation in MHz.
        /// </summary>
        long CpuAllocationMhz { get; }

        /// <summary>
        /// CPU limit in MHz.
        /// </summary>
        long CpuLimitMhz { get; }

        /// <summary>
        /// CPU used in MHz.
        /// </summary>
        long CpuUsedMhz { get; }

        /// <summary>
        /// Memory allocation in MB.
        /// </summary>
        long MemoryAllocationMb { get; }

        /// <summary>
        /// Memory limit in MB.
        /// </summary>
        long MemoryLimitMb { get; }

        /// <summary>
        /// Memory used in MB.
        /// </summary>
        long MemoryUsedMb { get; }

        /// <summary>
        /// Storage allocation in MB.
        /// </summary>
        long StorageAllocationMb { get; }

        /// <summary>
        /// Storage limit in MB.
        /// </summary>
        long StorageLimitMb { get; }

        /// <summary>
        /// Storage used in MB.
        /// </summary>
        long StorageUsedMb { get; }

        /// <summary>
        /// Get networks.
        /// </summary>
        /// <returns>Array of <see cref="IVcdNetwork"/>.</returns>
        IVcdNetwork[] GetNetworks();

        /// <summary>
        /// Network pool.
        /// </summary>
        IVcdNetworkPool NetworkPool { get; }

        /// <summary>
        /// Provider VDC moref value.
        /// </summary>
        string ProviderVdcMorefValue { get; }

        /// <summary>
        /// Task status.
        /// </summary>
        int TaskStatus { get; }

        /// <summary>
        /// Task status message.
        /// </summary>
        string TaskStatusMessage { get; }
    }
}
