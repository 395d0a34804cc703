/*
 * Pairs an optional nested resource id with a SortAndFindQueryModel query under the
 * nestedResourceId and query keys.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class DataSetRequestModel
    {
        [JsonConstructor]
        public DataSetRequestModel()
        {
        }

        public DataSetRequestModel(
            Guid? nestedResourceId,
            SortAndFindQueryModel query)
        {
            NestedResourceId = nestedResourceId;
            Query = query;
        }

        /// <summary>
        /// Nullable, so an absent or null nestedResourceId stays null rather than becoming
        /// Guid.Empty.
        /// </summary>
        [DataMember(Name = "nestedResourceId")]
        public Guid? NestedResourceId { get; set; }
        
        [DataMember(Name = "query")]
        public SortAndFindQueryModel Query { get; set; }
    }
}
