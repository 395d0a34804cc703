/*
 * Health level for IHsHardwareSensor.State, with Unknown as the zero default.
 */
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [ComVisible(true)]
    public enum HsHardwareSensorStates
    {
        Unknown = 0,
        Green,
        Yellow,
        Red
    }
}
