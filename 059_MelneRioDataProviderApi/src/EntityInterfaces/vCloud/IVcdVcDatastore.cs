using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Cloud server datastore entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("2EBE4DB1-4F9F-4A5A-8354-A7D3B9DF3E5B")]
    public interface IVcdVcDatastore
    {
        /// <summary>
        /// Server href.
        /// </summary>
        string VcHref { get; }

        /// <summary>
        /// Moref value.
        /// </summary>
        string MorefValue { get; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Href.
        /// </summary>
        string Href { get; }

        /// <summary>
        /// Is enabled.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// Datastore type.
        /// </summary>
        string DatastoreType { get; }

        /// <summary>
        /// Capacity in MB.
        /// </summary>
        long CapacityMb { get; }

        /// <summary>
        /// Used in MB.
        /// </summary>
        long UsedMb { get; }

        /// <summary>
        /// Provisioned in MB.
        /// </summary>
        long ProvisionedMb { get; }

        /// <summary>
        /// Requested in MB.
        /// </summary>
        long RequestedMb { get; }

        /// <summary>
        /// Server name.
        /// </summary>
        string VcName { get; }

        /// <summary>
        /// Provider VDC count.
        /// </summary>
        int ProviderVdcCount { get; }

        /// <summary>
        /// Provider VDC moref values.
        /// </summary>
        string[] ProviderVdcMorefValues { get; }
    }
}
