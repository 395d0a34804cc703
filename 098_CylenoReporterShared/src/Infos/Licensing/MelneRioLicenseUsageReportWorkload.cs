/*
 * Adds a removed object count and an optional removed unit count to the inherited workload fields.
 */
using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    public class MelneRioLicenseUsageReportWorkload : MelneRioLicenseUsageCommonWorkload
    {
        [JsonProperty(Order = -1)]
        public int RemovedObjects { get; set; }
        [JsonProperty(Order = -1)]
        public int? RemovedUnits { get; set; }
    }
}
