/*
 * Describes one task session: its id, name, task type, status, result, and optional start and end
 * times. The nested ETaskType is written by StringEnumConverter as InfrastructureCollection,
 * ReportDataCollection or DataSetPreparation. Its numbering starts at 1, so zero names no type.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class TaskSession
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ETaskType
    {
        [EnumMember(Value = "InfrastructureCollection")]
        InfrastructureCollection = 1,

        [EnumMember(Value = "ReportDataCollection")]
        ReportDataCollection = 2,

        /// <summary>
        /// A new task type needs its own number and EnumMember value, because that value fixes the
        /// JSON string.
        /// </summary>
        [EnumMember(Value = "DataSetPreparation")]
        DataSetPreparation = 3
    }

    [DataMember(Name = "taskType")]
    public ETaskType TaskType { get; set; }

    [DataMember(Name = "status")]
    public ESessionStatus Status { get; set; }

    [DataMember(Name = "result")]
    public ESessionResult Result { get; set; }


    [JsonConstructor]
    public TaskSession()
    {
    }

    public TaskSession(Guid taskSessionId, string name, ETaskType taskType, ESessionStatus status,
        ESessionResult result, DateTime? startTime, DateTime? endTime)
    {
        TaskSessionId = taskSessionId;
        Name = name;
        TaskType = taskType;
        Status = status;
        Result = result;
        StartTime = startTime;
        EndTime = endTime;
    }

    [DataMember(Name = "taskSessionId")] 
    public Guid TaskSessionId { get; set; }

    [DataMember(Name = "name")] 
    public string Name { get; set; }

    /// <summary>
    /// Nullable, like EndTime, so a missing or null key yields null rather than DateTime.MinValue.
    /// </summary>
    [DataMember(Name = "startTime")]
    public DateTime? StartTime { get; set; }

    [DataMember(Name = "endTime")] 
    public DateTime? EndTime { get; set; }
}
