using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Cloud vApp entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("8E637558-56E6-464B-90A4-D415E12F0C63")]
    public interface IVcdVapp : IMoRef, IObjectPermissions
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
        /// Parent.
        /// </summary>
        IMoRef Parent { get; }

        /// <summary>
        /// CPU allocation in MHz.
        /// </summary>
        int CpuAllocationMhz { get; }

        /// <summary>
        /// Memory allocation in MB.
        /// </summary>
        int MemoryAllocationMb { get; }

        /// <summary>
        /// Storage in KB.
        /// </summary>
        long StorageKb { get; }

        /// <summary>
        /// Task status.
        /// </summary>
        int TaskStatus { get; }

        /// <summary>
        /// Task status message.
        /// </summary>
        string TaskStatusMessage { get; }

        /// <summary>
        /// Auto delete time.
        /// </summary>
        DateTime AutoDeleteTime { get; }

        /// <summary>
        /// Power state.
        /// </summary>
        int PowerState { get; }

        /// <summary>
        /// Is expired.
        /// </summary>
        bool IsExpired { get; }

        /// <summary>
        /// Auto undeploy time.
        /// </summary>
        DateTime AutoUndeployTime { get; }
    }
}
