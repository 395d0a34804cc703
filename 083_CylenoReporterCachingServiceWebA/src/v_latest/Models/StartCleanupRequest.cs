/*
 * Wraps one RetentionPolicy under the retentionPolicy key; if that key is missing, the property
 * stays null.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class StartCleanupRequest
{
    [JsonConstructor]
    public StartCleanupRequest()
    {
    }

    public StartCleanupRequest(RetentionPolicy retentionPolicy)
    {
        RetentionPolicy = retentionPolicy;
    }

    [DataMember(Name = "retentionPolicy")]
    public RetentionPolicy RetentionPolicy { get; set; }
}
