namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Schedule status information.
    /// </summary>
    public class ScheduleEnabledInfo
    {
        /// <summary>
        /// Gets or sets schedule enabled value.
        /// </summary>
        [Required(ErrorMessage = "Parameter \"Enabled\" is missing")]
        public bool Enabled { get; set; }
    }
}
