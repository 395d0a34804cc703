using System.Runtime.InteropServices;

using MelneRio.Enums.CaldeRex;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Virtual App entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("2A698D64-CB7A-4ab9-B3B3-EEBE05671C8F")]
    public interface IVirtualApp : IResourcePool, IMoRef, IObjectPermissions
    {
        /// <summary>
        /// Product name.
        /// </summary>
        string ProductName { get; }

        /// <summary>
        /// Product version.
        /// </summary>
        string ProductVersion { get; }

        /// <summary>
        /// Product vendor.
        /// </summary>
        string ProductVendor { get; }

        /// <summary>
        /// Power state.
        /// </summary>
        VaPowerState PowerState { get; }
    }
}
