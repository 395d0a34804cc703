/*
 * Describes one job session: its id, the linked task session id, the job name, status, result, and
 * optional start and end times. Status and Result are declared ahead of the constructor. They are
 * still filled like the other properties, either by the constructor or by the setters after the
 * JsonConstructor runs.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class JobSession
{
    [DataMember(Name = "status")]
    public ESessionStatus Status { get; set; }

    [DataMember(Name = "result")]
    public ESessionResult Result { get; set; }

    [JsonConstructor]
    public JobSession()
    {
    }

    public JobSession(Guid jobSessionId, Guid taskSessionId, string jobName, ESessionStatus status, ESessionResult result, DateTime? startTime, DateTime? endTime)
    {
        JobSessionId = jobSessionId;
        TaskSessionId = taskSessionId;
        JobName = jobName;
        Status = status;
        Result = result;
        StartTime = startTime;
        EndTime = endTime;
    }

    [DataMember(Name = "jobSessionId")] 
    public Guid JobSessionId { get; set; }

    [DataMember(Name = "taskSessionId")] 
    public Guid TaskSessionId { get; set; }

    [DataMember(Name = "jobName")] 
    public string JobName { get; set; }

    /// <summary>
    /// Nullable, like EndTime, so a missing or null key gives null instead of DateTime.MinValue.
    /// </summary>
    [DataMember(Name = "startTime")] 
    public DateTime? StartTime { get; set; }

    [DataMember(Name = "endTime")] 
    public DateTime? EndTime { get; set; }
}
