/*
 * COM contract with a single call that sets up a runtime event source.
 */
using System.Diagnostics.Tracing;
using System.Runtime.InteropServices;

namespace MelneRio.Net
{
    [ComVisible(true)]
    [Guid("0C1BA790-52AC-4585-BDB4-07E8B093AA54")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDotNetFix
    {
        void InitializeRuntimeEventSource();
    }
}
