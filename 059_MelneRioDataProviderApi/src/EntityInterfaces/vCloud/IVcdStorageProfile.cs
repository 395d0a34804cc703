using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Cloud storage profile entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("3E316A5D-B437-4ADB-B547-43AC6D723F10")]
    public interface IVcdStorageProfile
    {
        /// <summary>
        /// Href.
        /// </summary>
        string Href { get; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Moref value.
        /// </summary>
        string MorefValue { get; }

        /// <summary>
        /// Server href.
        /// </summary>
        string VcHref { get; }

        /// <summary>
        /// Virtual datacenter href.
        /// </summary>
        string VdcHref { get; }

        /// <summary>
        /// Organization href.
        /// </summary>
        string OrgHref { get; }
    }
}
