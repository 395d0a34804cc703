/*
 * Holds one entry of triggered alarm history: when it happened, with what status, which alarm and
 * sub-alarm fired, and on which entity. The location fields are nullable, so missing data stays
 * null instead of becoming zero or false.
 */
using System;
using Newtonsoft.Json;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.Shared.Infos.Alarms
{
    public class TriggeredAlarmHistoryInfo
    {
        public DateTime Time { get; set; }
        public AlarmHistoryStatus Status { get; set; }
        public string Description { get; set; }

        public long TriggeredAlarmId { get; set; }
        public long TriggeredSubAlarmId { get; set; }
        public long AlarmId { get; set; }
        public string AlarmName { get; set; }
        public AlarmHistoryAlarmType AlarmType { get; set; }
        public long EntityId { get; set; }
        public string EntityName { get; set; }
        public AlarmHistoryEntityType EntityType { get; set; }
        public string Source { get; set; }

        public long? BpServerId { get; set; }
        public string Region { get; set; }
        public string Subregion { get; set; }
        public string CityName { get; set; }
        public bool? IsCustomCity { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }

        /// <summary>
        /// Newtonsoft.Json sends this property through RemediationsConverter for both serializing
        /// and deserializing, in place of its default handling.
        /// </summary>
        [JsonConverter(typeof(RemediationsConverter))]
        public Remediations Remediation { get; set; }
    }
}
