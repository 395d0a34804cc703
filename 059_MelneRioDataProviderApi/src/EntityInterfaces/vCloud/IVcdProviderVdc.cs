using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Cloud provider virtual datacenter entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("06E76314-7EA9-48E2-9B1D-A6E2493A4DCC")]
    public interface IVcdProviderVdc : IMoRef
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Href.
        /// </summary>
        string Href { get; }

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
        /// Task status.
        /// </summary>
        int TaskStatus { get; }

        /// <summary>
        /// Task status message.
        /// </summary>
        string TaskStatusMessage { get; }
    }
}
