using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Distributed virtual switch entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CA622B19-220B-41B8-A166-6BC44B597A92")]
    public interface IDistributedVirtualSwitch : IObjectPermissions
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
