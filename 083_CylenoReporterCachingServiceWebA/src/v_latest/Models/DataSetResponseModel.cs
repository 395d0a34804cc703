/*
 * Returns rows as untyped objects, each serialized by its runtime type, together with a total
 * count.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class DataSetResponseModel
    {
        [JsonConstructor]
        public DataSetResponseModel()
        {
        }

        public DataSetResponseModel(List<object> items, int totalCount)
        {
            Items = items;
            TotalCount = totalCount;
        }

        [DataMember(Name = "items")] public List<object> Items { get; set; }

        /// <summary>
        /// Set independently of Items.Count, and nothing here compares the two; for example, Items
        /// may hold 10 rows while TotalCount is 250.
        /// </summary>
        [DataMember(Name = "totalCount")] public int TotalCount { get; set; }
    }
}
