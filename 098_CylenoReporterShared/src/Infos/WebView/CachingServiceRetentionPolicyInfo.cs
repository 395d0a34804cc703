/*
 * Pairs a general retention period in months with per-dataset retention entries.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView
{
    public class CachingServiceRetentionPolicyInfo
    {
        public int RetentionPeriodMonths { get; set; }

        public IEnumerable<CachingServiceRetentionPolicyItem> CachingServiceRetentionPeriods { get; set; }
    }
}
