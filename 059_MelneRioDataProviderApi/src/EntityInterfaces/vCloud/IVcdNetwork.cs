using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Cloud network entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("318F9E32-8A3C-4AFD-8C6A-1E9D7A6F3C2F")]
    public interface IVcdNetwork
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// IP pool used address count.
        /// </summary>
        int IpPoolAddressUsedCount { get; }

        /// <summary>
        /// IP pool total address count.
        /// </summary>
        int IpPoolAddressTotalCount { get; }
    }
}
