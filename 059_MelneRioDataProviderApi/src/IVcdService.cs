/*
 * IService plus a write-only UseIntVcApi switch and an INetSecPolicy that can be both read and
 * replaced.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.NetSec;

namespace MelneRio.DataProvider.Api
{
    [ComVisible(true)]
    [Guid("75067912-5806-4FF6-8AD0-99958212B799")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcdService :
        IService
    {
        bool UseIntVcApi { set; }
        INetSecPolicy NetSecPolicy { get; set; }
    }
}
