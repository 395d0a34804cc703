/*
 * Tools states of IVirtualMachine.ToolsStatus, numbered explicitly so COM callers see stable
 * integers.
 */
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Virtual machine tools status.
    /// </summary>
    [ComVisible(true)]
    [Guid("B42E13B5-5DCE-449C-9287-8615D91E2606")]
    public enum VmToolsStatus
    {
        /// <summary>
        /// Zero, so default(VmToolsStatus) reads as Unknown.
        /// </summary>
        Unknown = 0,
        NotInstalled = 1,
        NotRunning = 2,
        OutOfDate = 3,
        OK = 4,
    }
}
