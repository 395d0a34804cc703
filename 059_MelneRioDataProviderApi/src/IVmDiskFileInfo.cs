/*
 * Extends IFileInfo with a single flag, HasDeltaExtent, for VM disk files.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
    [ComVisible(true)]
    [Guid("0D94BADD-A03C-4ebb-80E2-07A1CE532966")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVmDiskFileInfo :
        IFileInfo
    {
        bool HasDeltaExtent { get; }
    }
}
