namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using Cyleno.Reporter.Shared.Enums;

    /// <summary>
    /// Short schedule information.
    /// </summary>
    public class CommonScheduleShortInfo
    {
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CommonScheduleInfo"/> is disabled.
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Gets or sets schedule type.
        /// </summary>
        public ScheduleType ScheduleType { get; set; }
    }
}
