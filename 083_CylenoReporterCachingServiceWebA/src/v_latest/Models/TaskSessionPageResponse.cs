/*
 * A page of TaskSession entries with a total count held apart from Items.Count; the constructor
 * copies both without comparing them.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class TaskSessionPageResponse
{
    [JsonConstructor]
    public TaskSessionPageResponse()
    {
    }

    public TaskSessionPageResponse(List<TaskSession> items, int totalCount)
    {
        Items = items;
        TotalCount = totalCount;
    }

    [DataMember(Name = "items")]
    public List<TaskSession> Items { get; set; }

    [DataMember(Name = "totalCount")]
    public int TotalCount { get; set; }
}
