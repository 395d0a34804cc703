/*
 * Returns a single query Guid under the queryId key; a missing key deserializes to Guid.Empty.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class ForwardQueryResponse
    {
        [JsonConstructor]
        public ForwardQueryResponse()
        {
        }

        public ForwardQueryResponse(Guid queryId)
        {
            QueryId = queryId;
        }
        
        [DataMember(Name = "queryId")]
        public Guid QueryId { get; set; }
    }
}
