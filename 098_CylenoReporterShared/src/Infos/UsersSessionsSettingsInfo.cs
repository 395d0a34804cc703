/*
 * Session settings whose nullable values are checked by data-annotation Range bounds during
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos
{
    public class UsersSessionsSettingsInfo
    {
        /// <summary>
        /// 60 * 24 * 365 = 525600 minutes, one 365-day year. A null value passes Range validation.
        /// </summary>
        [Range(1, 60 * 24 * 365, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
        public int? UiSessionTimeoutMinutes { get; set; }

        [Range(1, 60 * 24 * 365, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
        public int? UiAdminSessionTimeoutMinutes { get; set; }

        /// <summary>
        /// Zero is accepted here, unlike the timeout bounds, which start at 1.
        /// </summary>
        [Range(0, 99, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
        public int? MaximumConcurrentSessionsPerUser { get; set; }

        public bool? EnableUserLastLogonTracking { get; set; }
    }
}
