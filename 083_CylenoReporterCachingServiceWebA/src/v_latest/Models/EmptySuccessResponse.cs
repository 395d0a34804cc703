/*
 * A body with no data members, so it serializes as an empty JSON object.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class EmptySuccessResponse
{
    [JsonConstructor]
    public EmptySuccessResponse()
    {
    }
}
