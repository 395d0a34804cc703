/*
 * Bundles session, resource and nested resource Guids with a data set name and a
 * SortAndFindQueryModel query. Deserialization uses the empty JsonConstructor and then the
 * setters.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class ForwardQueryRequest
    {
        [JsonConstructor]
        public ForwardQueryRequest()
        {
        }

        public ForwardQueryRequest(
            Guid sessionId,
            Guid resourceId,
            Guid nestedResourceId,
            string dataSetName,
            SortAndFindQueryModel query)
        {
            SessionId = sessionId;
            ResourceId = resourceId;
            NestedResourceId = nestedResourceId;
            DataSetName = dataSetName;
            Query = query;
        }
        
        [DataMember(Name = "sessionId")]
        public Guid SessionId { get; set; }
        
        [DataMember(Name = "resourceId")]
        public Guid ResourceId { get; set; }
        
        /// <summary>
        /// Unlike DataSetRequestModel.NestedResourceId, this Guid is not nullable, so an absent key
        /// yields Guid.Empty rather than null.
        /// </summary>
        [DataMember(Name = "nestedResourceId")]
        public Guid NestedResourceId { get; set; }

        [DataMember(Name = "dataSetName")]
        public string DataSetName { get; set; }
        
        [DataMember(Name = "query")]
        public SortAndFindQueryModel Query { get; set; }
    }
}
