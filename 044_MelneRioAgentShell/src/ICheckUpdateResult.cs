/*
 * COM-visible result of a package update check: a download link and change logs per version.
 */
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [Guid("851C614F-BADA-40F8-9262-64BFBA063FE0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICheckUpdateResult
    {
        string DownloadLink { get; }
        IChangeLogResult[] ChangeLog { get; }
    }
}
