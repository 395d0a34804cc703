using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Cloud server host system entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("A3BFFAA0-396E-475E-8FCD-96B2BF210CD7")]
    public interface IVcdVcHostSystem
    {
        /// <summary>
        /// Href.
        /// </summary>
        string Href { get; }

        /// <summary>
        /// Server href.
        /// </summary>
        string VcHref { get; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Server name.
        /// </summary>
        string VcName { get; }

        /// <summary>
        /// Is enabled.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// Is network isolation enabled.
        /// </summary>
        bool IsNetIsolationEnabled { get; }

        /// <summary>
        /// Is in maintenance mode.
        /// </summary>
        bool IsInMaintenanceMode { get; }

        /// <summary>
        /// Is prepared.
        /// </summary>
        bool IsPrepared { get; }

        /// <summary>
        /// Is supported.
        /// </summary>
        bool IsSupported { get; }

        /// <summary>
        /// Is busy.
        /// </summary>
        bool IsBusy { get; }

        /// <summary>
        /// Is available.
        /// </summary>
        bool IsAvailable { get; }

        /// <summary>
        /// Status.
        /// </summary>
        int Status { get; }

        /// <summary>
        /// Vm count.
        /// </summary>
        int VmCount { get; }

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
