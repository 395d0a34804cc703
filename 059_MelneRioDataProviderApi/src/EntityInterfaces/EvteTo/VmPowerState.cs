using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Virtual machine power state.
    /// </summary>
    [ComVisible(true)]
    [Guid("AEA5000A-89B0-4388-B48E-B4E05E5717A7")]
    public enum VmPowerState
    {
        /// <summary>
        /// Unknown must stay zero, the default for unset fields; other numbers are fixed for COM
        /// clients.
        /// </summary>
        Unknown = 0,
        Off = 1,
        On = 2,
        Suspended = 3,

        // The vSphere provider also names the running state as vim25 does.
        poweredOn = On,
    }
}
