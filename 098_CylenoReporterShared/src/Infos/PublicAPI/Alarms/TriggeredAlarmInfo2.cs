using System;
using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    /// <summary>
    /// Same as TriggeredAlarmInfo, but with an AlarmSource in place of an AlarmAssignment.
    /// Remediation is wrapped in Remediations so the set can be compared, while the JSON still
    /// shows a plain array through RemediationsConverter.
    /// </summary>
    public class TriggeredAlarmInfo2
    {
        /// <summary>
        /// Triggered alarm internal id
        /// </summary>
        /// <example>49</example>
        public long TriggeredAlarmId { get; set; }

        /// <summary>
        /// Triggered alarm name
        /// </summary>
        /// <example>Backup job failed</example>
        public string Name { get; set; }

        /// <summary>
        /// Alarm template id
        /// </summary>
        /// <example>139</example>
        public long AlarmTemplateId { get; set; }

        /// <summary>
        /// Alarm predefined id
        /// </summary>
        /// <example>68</example>
        public long? PredefinedAlarmId { get; set; }

        /// <summary>
        /// Time when alarm was triggered (in UTC format)
        /// </summary>
        /// <example>2021-10-28T16:33:12Z</example>
        public DateTime TriggeredTime { get; set; }

        /// <summary>
        /// Triggered alarm status
        /// </summary>
        /// <example>Resolved</example>
        public AlarmStatus Status { get; set; }

        /// <summary>
        /// Triggered alarm description
        /// </summary>
        /// <example>Job failed: HPE Commvault.tib</example>
        public string Description { get; set; }

        /// <summary>
        /// Comment
        /// </summary>
        /// <example>Test comment</example>
        public string Comment { get; set; }

        /// <summary>
        /// Number of times that alarm was triggered for the same object
        /// </summary>
        /// <example>3</example>
        public long RepeatCount { get; set; }

        /// <summary>
        /// Alarm source information
        /// </summary>
        public AlarmSource AlarmSource { get; set; }

        /// <summary>
        /// Number of child alarms
        /// </summary>
        /// <example>5</example>
        public int ChildAlarmsCount { get; set; }
    
        /// <summary>
        /// Remediation actions
        /// </summary>
        [JsonConverter(typeof(RemediationsConverter))]
        public Remediations Remediation { get; set; }
    }
}
