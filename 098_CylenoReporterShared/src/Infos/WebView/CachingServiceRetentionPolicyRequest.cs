using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.WebView
{
    /// <summary>
    /// Request parameters what dataset and just how much to keep
    /// </summary>
    public class CachingServiceRetentionPolicyRequest
    {
        /// <summary>
        /// Period for which you want to change the value.
        /// </summary>
        [Range(0, int.MaxValue, ErrorMessage = "Parameter \"{0}\" cannot be negative or greater than 2147483647")]
        public int? RetentionPeriodMonths { get; set; }

        /// <summary>
        /// Per-dataset entries. The RetentionPeriodMonths of each item is nullable and, like the
        /// top-level value, must be 0 or more.
        /// </summary>
        public IEnumerable<CachingServiceRetentionPolicyItem> RetentionPolicy { get; set; }
    }
}
