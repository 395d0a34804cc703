/*
 * Models one event in a job session: its event Guid, the owning session Guid, an ordering number,
 * a severity, a text detail and a time, all serialized under camelCase JSON names. Severity uses a
 * nested enum that Newtonsoft writes as its name rather than its number.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;

using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations;

using System.Runtime.Serialization;


namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [DataContract]
    public class JobSessionDetails
    {
        /// <summary>
        /// StringEnumConverter reads and writes the EnumMember values, so Warning appears as
        /// "Warning" instead of 2.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum ESeverity
        {
            [EnumMember(Value = "Information")]
            Information = 1,
            [EnumMember(Value = "Warning")]
            Warning = 2,
            /// <summary>
            /// Members start at 1, so default(ESeverity), which is 0, matches no named member.
            /// </summary>
            [EnumMember(Value = "Error")]
            Error = 3
        }


        [DataMember(Name="severity")]
        public ESeverity? Severity { get; set; }

        // Parameterless constructor for deserialization
        [JsonConstructor]
        public JobSessionDetails()
        {
        }
            
        public JobSessionDetails(Guid? eventId, Guid? jobSessionId, int? order, ESeverity? severity, string details, DateTime? eventTime)
        {
            EventId = eventId;
            JobSessionId = jobSessionId;
            Order = order;
            Severity = severity;
            Details = details;
            EventTime = eventTime;
        }

        [DataMember(Name="eventId")]
        public Guid? EventId { get; set; }

        [DataMember(Name="jobSessionId")]
        public Guid? JobSessionId { get; set; }

        [DataMember(Name="order")]
        public int? Order { get; set; }

        [DataMember(Name="details")]
        public string Details { get; set; }

        [DataMember(Name="eventTime")]
        public DateTime? EventTime { get; set; }

    }

}
