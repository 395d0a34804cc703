/*
 * Holds paging, filter, sort, select, group-by and total-count options for a query, all of them
 * optional; DataSetRequestModel and ForwardQueryRequest each embed one. Every value is stored as
 * given, and the strings are not parsed here.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class SortAndFindQueryModel
    {
        [JsonConstructor]
        public SortAndFindQueryModel()
        {
        }

        public SortAndFindQueryModel(
            int? offset,
            int? limit,
            string filter,
            string sort,
            string select,
            string groupBy,
            bool? noTotalCount)
        {
            Offset = offset;
            Limit = limit;
            Filter = filter;
            Sort = sort;
            Select = select;
            GroupBy = groupBy;
            NoTotalCount = noTotalCount;
        }

        /// <summary>
        /// Nullable, like Limit, so an omitted key stays null rather than 0; negative numbers are
        /// not rejected here.
        /// </summary>
        [DataMember(Name = "offset")]
        public int? Offset { get; set; }

        [DataMember(Name = "limit")]
        public int? Limit { get; set; }
        
        [DataMember(Name = "filter")]
        public string Filter { get; set; }
        
        [DataMember(Name = "sort")]
        public string Sort { get; set; }
        
        [DataMember(Name = "select")]
        public string Select { get; set; }
        
        [DataMember(Name = "groupBy")]
        public string GroupBy { get; set; }
        
        /// <summary>
        /// A nullable bool, so null, true and false stay distinct after deserialization.
        /// </summary>
        [DataMember(Name = "noTotalCount")]
        public bool? NoTotalCount { get; set; }
    }
}
