/*
 * Exclusion states; Unknown is -1, so an unset field reads as NotExcluded.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public enum ExcludeState
    {
        Unknown = -1,
        NotExcluded = 0,
        ExcludedByUser = 1,
        NoLicense = 2,
        NotCompatibleLicense = 3
    }
}
