/*
 * One license unit's used, available and licensed amounts, all kept as strings rather than
 * numbers.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    public class MelneRioLicenseUsageTotalUnit
    {
        public string LicenseUnit { get; set; }
        public string Used { get; set; }
        public string Available { get; set; }
        public string Licensed { get; set; }
    }
}
