/*
 * Wraps the list of per-unit license usage totals.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    public class MelneRioLicenseUsageTotal
    {
        public List<MelneRioLicenseUsageTotalUnit> Units { get; set; }
    }
}
