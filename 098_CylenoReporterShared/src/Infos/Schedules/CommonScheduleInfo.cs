namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using Cyleno.Reporter.Shared.Enums;

    /// <summary>
    /// Common schedule information.
    /// </summary>
    public class CommonScheduleInfo : BaseScheduleInfo
    {
        /// <summary>
        /// Gets or sets schedule unique key.
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// Gets or sets task type.
        /// </summary>
        public TaskType TargetType { get; set; }
        
        /// <summary>
        /// Gets or sets object name.
        /// </summary>
        public string TargetName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CommonScheduleInfo"/> is disabled.
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Gets or sets recipient.
        /// </summary>
        public string Recipient { get; set; }

        /// <summary>
        /// Gets or sets schedule type.
        /// </summary>
        public ScheduleType ScheduleType { get; set; }

        /// <summary>
        /// Gets or sets last schedule task status.
        /// </summary>
        public ScheduleStatus LastStatus { get; set; }

        /// <summary>
        /// Gets or sets schedule author.
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets schedule unique key.
        /// </summary>
        public int? ObjectId { get; set; }

        /// <summary>
        /// Gets or sets parent schedule unique key.
        /// </summary>
        public int? ParentId { get; set; }
    }
}
