using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Distributed virtual portgroup entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0AC51E1E-B926-4D1D-865F-E693ABE8EF43")]
    public interface IDistributedVirtualPortgroup : INetwork
    {
        /// <summary>
        /// Dvs.
        /// </summary>
        IMoRef Dvs { get; }

        /// <summary>
        /// Key.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Is uplink.
        /// </summary>
        object IsUplink { get; }
    }
}
