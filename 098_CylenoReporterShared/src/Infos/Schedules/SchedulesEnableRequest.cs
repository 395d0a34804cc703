namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Schedules enable object.
    /// </summary>
    public class SchedulesEnableRequest
    {
        /// <summary>
        /// Gets or sets the schedule identifier.
        /// </summary>
        [Required(ErrorMessage = "Parameter \"ScheduleIds\" is invalid")]
        public int[] ScheduleIds { get; set; }

        /// <summary>
        /// Gets or sets schedule enabled value.
        /// </summary>
        [Required(ErrorMessage = "Parameter \"Enabled\" is invalid")]
        public bool Enabled { get; set; }
    }
}
