using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch
{
    /// <summary>
    /// Full-text search request.
    /// </summary>
    public class SearchRequest
    {
        /// <summary>
        /// Full-text seach string
        /// </summary>
        public string SearchString { get; set; }

        /// <summary>
        /// Max number of search items for each searchable entity
        /// </summary>
        public int Limit { get; set; }

        /// <summary>
        /// Defines the degree of tolerance between keywords in search query. For example, if the value is 1, the following entry would return the object with  "elephants are cute", but not "elephants are very cute". but if "le * ants", it would also return "elephants are very cute"
        /// </summary>
        public int Slop { get; set; }

        /// <summary>
        /// Defines whether the search results are in the order  of the operators
        /// </summary>
        public bool InOrder { get; set; }

        /// <summary>
        /// Search mode
        /// </summary>
        public SearchMethod SearchMethod { get; set; }
    }
}
