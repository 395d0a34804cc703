/*
 * Connection states of IVirtualMachine.ConnectionState, numbered explicitly so COM callers see
 * fixed integers.
 */
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Virtual machine connection state.
    /// </summary>
    [ComVisible(true)]
    [Guid("97909BCD-E02C-4552-BA2D-9CD1367CE294")]
    public enum VmConnectionState
    {
        /// <summary>
        /// Zero, so default(VmConnectionState) reads as Unknown.
        /// </summary>
        Unknown = 0,
        Connected = 1,
        Disconnected = 2,
        Orphaned = 3,
        NotAccessible = 4,
        Invalid = 5,
    }
}
