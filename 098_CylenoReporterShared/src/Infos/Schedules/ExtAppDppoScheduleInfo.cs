namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using System;
    using Cyleno.Reporter.Shared.Enums;

    /// <summary>
    /// External Application DPPO schedule information.
    /// </summary>
    public class ExtAppDppoScheduleInfo
    {
        /// <summary>
        /// Gets or sets state of last interaction.
        /// </summary>
        public ExtAppDppoRefreshDataTaskStates State { get; set; }

        /// <summary>
        /// Gets or sets time of the last interaction.
        /// </summary>
        public DateTimeOffset? LastRefreshTime { get; set; }

        /// <summary>
        /// Gets or sets the error contained in last interaction.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
