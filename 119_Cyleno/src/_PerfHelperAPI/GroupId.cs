/*
 * COM-visible counter group numbers; every value is explicit, so reordering members leaves the
 * numbers unchanged.
 */
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [ComVisible(true)]
    public enum GroupId
    {
        gidCPU = 0,
        gidDisk = 131,
        gidNet = 196,
        gidMem = 65,
        gidSwap = 66,
        gidSystem = 67
    }
}
