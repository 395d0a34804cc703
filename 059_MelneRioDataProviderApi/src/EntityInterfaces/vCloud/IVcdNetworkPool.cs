using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Cloud network pool entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("5148B815-02EF-4690-BCF1-4440E3D6E7EE")]
    public interface IVcdNetworkPool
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
