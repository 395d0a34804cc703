/*
 * COM-visible, read-only pair of a version string and its change-log text.
 */
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [Guid("F8BA0F42-8116-4C1B-8506-D7BDE5BD1DBF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IChangeLogResult
    {
        string Version { get; }
        string ChangeLog { get; }
    }
}
