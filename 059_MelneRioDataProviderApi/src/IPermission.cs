/*
 * Read-only permission entry for one user name: whether it propagates, whether it allows, and
 * whether it is a tenant entry.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
    [ComVisible(true)]
    [Guid("FFE6CBF6-5CC0-4469-AC29-3591F94213B5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPermission
    {
        string Username { get; }
        bool Propagate { get; }
        bool IsAllowed { get; }
        bool IsTenant { get; }
    }
}
