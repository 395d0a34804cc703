/*
 * Holds a timestamp and a Guid under the dateTime and id keys; the constructor only copies both
 * values.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class GetAboutResponse
{
    [JsonConstructor]
    public GetAboutResponse()
    {
    }

    public GetAboutResponse(DateTime dateTime, Guid id)
    {
        DateTime = dateTime;
        Id = id;
    }

    [DataMember(Name = "dateTime")]
    public DateTime DateTime { get; set; }

    [DataMember(Name = "id")]
    public Guid Id { get; set; }
}
