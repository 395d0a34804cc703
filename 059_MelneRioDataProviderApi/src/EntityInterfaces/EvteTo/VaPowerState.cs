/*
 * Power states of IVirtualApp.PowerState, with explicit integers kept stable for COM callers.
 */
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Virtual App power state.
    /// </summary>
    [ComVisible(true)]
    [Guid("DC2D0F31-E768-40E5-B604-6D9456497916")]
    public enum VaPowerState
    {
        /// <summary>
        /// Zero, so an unset state reads as unknown.
        /// </summary>
        unknown = 0,
        poweredOn = 1,
        poweredOff = 2,
        powerOnInProgress = 3,
        powerOffInProgress = 4,
    }
}
