using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Network entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("ECFD558B-DD94-4181-9480-C382DDB9A0CE")]
    public interface INetwork : IObjectPermissions
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Datacenter.
        /// </summary>
        IMoRef Datacenter { get; }
    }
}
