using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.vCloud
{
    /// <summary>
    /// Cloud virtual machine entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("81FDC9D4-BC2B-4A9B-80CB-1B5BABCF25DA")]
    public interface IVcdVm : IMoRef, IObjectPermissions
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
        /// Server moref value.
        /// </summary>
        string VcMorefValue { get; }

        /// <summary>
        /// Server href.
        /// </summary>
        string VcHref { get; }
    }
}
