using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Cluster resource pool entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B393261E-0C00-45d1-8F85-559096A84645")]
    public interface IClusterResourcePool : IMoRef
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Parent.
        /// </summary>
        IMoRef Parent { get; }
    }
}
