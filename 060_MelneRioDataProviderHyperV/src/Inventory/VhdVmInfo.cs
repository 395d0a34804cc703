/*
 * Holds VHD lookup tables plus the time they were last refreshed. Every dictionary compares keys
 * case-insensitively in the invariant culture, so keys differing only in case share an entry.
 */
using MelneRio.DataProvider.HyperV.Entities;

namespace MelneRio.DataProvider.HyperV.Inventory;

internal class VhdVmInfo
{
    public DateTime LastUpdatedTime;

    public Dictionary<string, List<string>> VhdInfo
        = new Dictionary<string, List<string>>(StringComparer.InvariantCultureIgnoreCase);

    public Dictionary<string, List<HvVmVhd>> VhdsByVm
        = new Dictionary<string, List<HvVmVhd>>(StringComparer.InvariantCultureIgnoreCase);

    public Dictionary<string, KeyValuePair<string, HvVmVhd>> Shares
        = new Dictionary<string, KeyValuePair<string, HvVmVhd>>(StringComparer.InvariantCultureIgnoreCase);
}
