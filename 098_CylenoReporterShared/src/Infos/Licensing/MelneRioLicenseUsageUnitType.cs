/*
 * License usage units; Points is 0 and so the default.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    public enum MelneRioLicenseUsageUnitType
    {
        Points = 0,
        Instances = 1,
        Sockets = 2
    }
}
