using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Cloud organization entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("7E81D498-62E5-44DE-8760-08412DD654AD")]
    public interface IVcdOrganization : IMoRef
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Parent.
        /// </summary>
        IMoRef Parent { get; }

        /// <summary>
        /// Href.
        /// </summary>
        string Href { get; }

        /// <summary>
        /// Is enabled.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// Number of catalogs.
        /// </summary>
        int NumberOfCatalogs { get; }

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
