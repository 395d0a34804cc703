using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Tasks
{
    /// <summary>
    /// The view contains a set of data from the schedule and implements the storage of information about past and future tasks.
    /// </summary>
    public class EventLogView
    {
        /// <summary>
        /// Unique key of tasks.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The task is part of the schedule.
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// The name of the task.
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// The type of task to be carried out. Always has one of the values described in <see cref="TaskType"/>.
        /// </summary>
        public TaskType TaskType { get; set; }

        /// <summary>
        /// The date the task was started.
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// The date the job was completed.
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// The status of the task. Contains one of the values described in <see cref="ScheduleSessionStatus"/>.
        /// </summary>
        public ScheduleSessionStatus Status { get; set; }

        /// <summary>
        /// Progress on the performance of the task in percent.
        /// </summary>
        public byte Progress { get; set; }

        /// <summary>
        /// Is it a task to report to the server.
        /// </summary>
        public bool Visible { get; set; }
    }
}
