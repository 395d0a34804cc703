/*
 * A page of JobSession entries plus a total count kept apart from Items.Count; neither constructor
 * checks that the two agree.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class JobSessionPageResponse
{
    [JsonConstructor]
    public JobSessionPageResponse()
    {
    }

    public JobSessionPageResponse(List<JobSession> items, int totalCount)
    {
        Items = items;
        TotalCount = totalCount;
    }

    [DataMember(Name = "items")]
    public List<JobSession> Items { get; set; }

    [DataMember(Name = "totalCount")]
    public int TotalCount { get; set; }
}
