using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    /// <summary>
    /// Alarm template information
    /// </summary>
    [CustomSwaggerSchema(Name = "AlarmTemplateInfo")]
    public class AlarmTemplateInfo
    {
        /// <summary>
        /// Template internal id
        /// </summary>
        /// <example>13</example>
        public long AlarmTemplateId { get; set; }
        /// <summary>
        /// Template name
        /// </summary>
        /// <example>Backup copy job is running</example>
        public string Name { get; set; }
        /// <summary>
        /// Alarm template type
        /// Possible values [CylenoBackupAndReplication, CylenoBackupForO365, CylenoReporter, Calderex, Unknown]
        /// </summary>
        /// <example>CylenoBackupAndReplication</example>
        public AlarmTemplateType Type { get; set; }
        /// <summary>
        /// Id of predefined alarm that was used as a template
        /// </summary>
        /// <example>68</example>
        public long? PredefinedAlarmId { get; set; }
        /// <summary>
        /// Summary in Alarm Knowledge
        /// </summary>
        /// <example>Backup copy job is running.</example>
        public string KnowledgeSummary { get; set; }
        /// <summary>
        /// Cause in Alarm Knowledge
        /// </summary>
        /// <example>Backup copy job is running.</example>
        public string KnowledgeCause { get; set; }
        /// <summary>
        /// Resolution in Alarm Knowledge
        /// </summary>
        /// <example>The job is continuously mirroring files to the target backup repository or is waiting for its next restore point creation cycle to start.{n}Whether a job remains in this state for an extended period of time depends on the job settings. If it is taking too much time, you can troubleshoot.</example>
        public string KnowledgeResolution { get; set; }
        /// <summary>
        /// Custom information in Alarm Knowledge
        /// </summary>
        /// <example>Clear zgesdgdg</example>
        public string KnowledgeCustom { get; set; }
        /// <summary>
        /// Link to external web page with additional instructions from Alarm Knowledge
        /// </summary>
        public string KnowledgeExternal { get; set; }
        /// <summary>
        /// Whether template is enabled
        /// </summary>
        /// <example>true</example>
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Whether template was created based on built-in predefined alarm
        /// </summary>
        /// <example>true</example>
        public bool? IsPredefined { get; set; }
        /// <summary>
        /// Template assignments
        /// </summary>
        public IEnumerable<AlarmAssignment> Assignments { get; set; }
        /// <summary>
        /// Template exclusions
        /// </summary>
        public IEnumerable<AlarmAssignment> Exclusions { get; set; }
    }
}
