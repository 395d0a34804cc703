using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Relation between a provider virtual datacenter and a resource pool.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("3B828B5A-C849-4F78-B13C-0DC0918D7BB0")]
    public interface IVcdProviderVdcResourcePoolRelation
    {
        /// <summary>
        /// Provider href.
        /// </summary>
        string ProviderHref { get; }

        /// <summary>
        /// Resource pool server href.
        /// </summary>
        string RpVcHref { get; }

        /// <summary>
        /// Resource pool moref value.
        /// </summary>
        string RpMorefValue { get; }
    }
}
