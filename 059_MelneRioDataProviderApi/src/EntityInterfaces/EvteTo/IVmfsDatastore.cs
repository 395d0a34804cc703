using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Datastore entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1D51E747-A6F7-4561-9A41-B9CC58314FE8")]
    public interface IVmfsDatastore : IDatastore
    {
        /// <summary>
        /// Vmfs Uuid.
        /// </summary>
        string VmfsUuid { get; }

        /// <summary>
        /// Disk canonical names.
        /// </summary>
        /// <returns>Array of strings.</returns>
        string[] DiskCanonicalNames();
    }
}
