/*
 * Holds a query request's raw paging, filter, sort and select values; ToQuery validates them and
 * parses the strings. The derived model adds the grouping and total-count options, which ToQuery
 * reads only from that subtype.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Models
{
    public class SortAndFindQueryModel
    {
        [DefaultValue(0)]
        public int Offset { get; set; } = 0;
        [DefaultValue(100)]
        public int Limit { get; set; } = int.MaxValue;
        
        public string Filter { get; set; }
        public string Sort { get; set; }
        
        public string Select { get; set; }
    }

    public class SortAndFindQueryPrivateModel : SortAndFindQueryModel
    {
        public string GroupBy { get; set; }

        public bool NoTotalCount { get; set; }
    }
}
