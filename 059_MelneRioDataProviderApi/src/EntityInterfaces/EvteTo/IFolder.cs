using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Folder entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("9DA20E60-AE44-45c3-8359-E11EBB86670F")]
    public interface IFolder : IMoRef, IObjectPermissions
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
        /// Folder for VMs.
        /// </summary>
        bool IsVmFolder { get; }
    }
}
