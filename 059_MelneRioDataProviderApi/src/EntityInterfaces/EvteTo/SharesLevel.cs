/*
 * Share levels reported by IRpResourceAllocation.SharesLevel, exposed to COM as fixed integers.
 */
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Shares level.
    /// </summary>
    [ComVisible(true)]
    [Guid("6CCF5FA8-E6D0-4EA2-B53D-8151BECA52C0")]
    public enum SharesLevel
    {
        /// <summary>
        /// Zero is the enum default, so unset values read as Unknown.
        /// </summary>
        Unknown = 0,
        Low = 1,
        Normal = 2,
        High = 3,
        Custom = 4,
    }
}
