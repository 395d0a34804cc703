/*
 * Describes one job session event: its id, the owning job session id, an order number, a severity,
 * detail text and the event time. The nested ESeverity is written as "Information", "Warning" or
 * "Error" by StringEnumConverter. Its numbering starts at 1, so zero names no severity.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class JobSessionDetails
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ESeverity
        {
            [EnumMember(Value = "Information")]
            Information = 1,

            [EnumMember(Value = "Warning")]
            Warning = 2,

            [EnumMember(Value = "Error")]
            Error = 3
        }

        [JsonConstructor]
        public JobSessionDetails() { }

        public JobSessionDetails(Guid eventId, Guid jobSessionId, int order, ESeverity severity, string details,
            DateTime eventTime)
        {
            EventId = eventId;
            JobSessionId = jobSessionId;
            Order = order;
            Severity = severity;
            Details = details;
            EventTime = eventTime;
        }

        [DataMember(Name = "eventId")] 
        public Guid EventId { get; set; }
        
        [DataMember(Name = "jobSessionId")] 
        public Guid JobSessionId { get; set; }
        
        /// <summary>
        /// Taken as given; nothing here makes the values unique or consecutive within a job
        /// session.
        /// </summary>
        [DataMember(Name = "order")] 
        public int Order { get; set; }
        
        [DataMember(Name = "severity")] 
        public ESeverity Severity { get; set; }
        
        [DataMember(Name = "details")] 
        public string Details { get; set; }
        
        /// <summary>
        /// Not nullable, unlike JobSession's times, so a missing key yields DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "eventTime")] 
        public DateTime EventTime { get; set; }
    }
}
