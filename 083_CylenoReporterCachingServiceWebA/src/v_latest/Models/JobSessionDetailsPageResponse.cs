/*
 * A page of JobSessionDetails with a total count. TotalCount is stored separately from
 * Items.Count, and the constructor does not compare them.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class JobSessionDetailsPageResponse
{
    [JsonConstructor]
    public JobSessionDetailsPageResponse()
    {
    }

    public JobSessionDetailsPageResponse(List<JobSessionDetails> items, int totalCount)
    {
        Items = items;
        TotalCount = totalCount;
    }

    /// <summary>
    /// Null when the items key is absent.
    /// </summary>
    [DataMember(Name = "items")]
    public List<JobSessionDetails> Items { get; set; }

    [DataMember(Name = "totalCount")]
    public int TotalCount { get; set; }
}
