/*
 * COM-visible host kind returned by IAboutInfo.HostType; VirtualCenter is 0.
 */
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [ComVisible(true)]
    public enum HostTypes
    {
        VirtualCenter,
        Esx
    }
}
