using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Cluster entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F1ECDC23-25DF-4af0-8127-1CA697AF6077")]
    public interface ICluster : IMoRef, IObjectPermissions
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Is DAS enabled.
        /// </summary>
        bool IsDasEnabled { get; }

        /// <summary>
        /// Is DRS enabled.
        /// </summary>
        bool IsDrsEnabled { get; }

        /// <summary>
        /// Total CPU.
        /// </summary>
        long TotalCpu { get; }

        /// <summary>
        /// Total memory.
        /// </summary>
        long TotalMemory { get; }

        /// <summary>
        /// CPU cores count.
        /// </summary>
        int CpuCoreCount { get; }

        /// <summary>
        /// Hosts count.
        /// </summary>
        int HostCount { get; }

        /// <summary>
        /// Parent.
        /// </summary>
        IMoRef Parent { get; }
    }
}
