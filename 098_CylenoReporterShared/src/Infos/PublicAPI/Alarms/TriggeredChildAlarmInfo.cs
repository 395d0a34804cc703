using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    /// <summary>
    /// Triggered child alarm information
    /// </summary>
    [CustomSwaggerSchema(Name = "TriggeredChildAlarmInfo")]
    public class TriggeredChildAlarmInfo
	{
		/// <summary>
		/// Triggered child alarm internal id
		/// </summary>
		/// <example>435</example>
		public long ChildAlarmId { get; set; }
        /// <summary>
        /// Triggered alarm id
        /// </summary>
        /// <example>436</example>
        public long TriggeredAlarmId { get; set; }
        /// <summary>
        /// Time when alarm was triggered (in UTC format)
        /// </summary>
        /// <example>2021-10-28T16:33:12Z</example>
        public DateTime TriggeredTime { get; set; }
        /// <summary>
        /// Triggered child alarm status
        /// Possible values [Unknow, ActiveWarning, ActiveError, OfflineWarning, OfflineError, Resolved]
        /// </summary>
        /// <example>ActiveWarning</example>
        public ChildAlarmStatus Status { get; set; }
        /// <summary>
        /// Triggered child alarm source
        /// </summary>
        /// <example>Cyleno.AppService.exe (Cyleno.Backup.Service.Microsoft.Execution)</example>
        public string Source { get; set; }
        /// <summary>
        /// Triggered child alarm description
        /// </summary>
        /// <example>Paused due to evaluation of automatic affinity control rule "AllDatastoresConnected". The following restrictions were violated: 1. Datastore(s) aren't accessible: Storage1-LUN2 (22), Storage1-LUN3 (12), Storage1-LUN4 (11), Storage1-LUN5 (13), ...</example>
        public string Description { get; set; }
        /// <summary>
        /// Number of times that child alarm was triggered for the same object
        /// </summary>
        /// <example>1</example>
        public long RepeatCount { get; set; }
        /// <summary>
        ///  Comment 
        /// </summary>
        /// <example>Test comment</example>
        public string Comment { get; set; }
	}
}
