/*
 * Exposes the connected host kind and product line id, reached through IService.About.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("285866B1-1DCB-4a3b-A574-2615ACBFA2B8")]
    public interface IAboutInfo
    {
        HostTypes HostType { get; }
        string ProductLineId { get; }
    }
}
