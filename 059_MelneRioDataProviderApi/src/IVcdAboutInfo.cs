/*
 * Extends IAboutInfo with one read-only Version string; IVwAboutInfo adds its own Version next to
 * further fields.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
    [ComVisible(true)]
    [Guid("79551585-08E8-4E0A-A2D1-9EC62FD61013")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcdAboutInfo :
        IAboutInfo
    {
        string Version { get; }
    }
}
