using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch
{
    /// <summary>
    /// Counts search matches per entity type without returning the items.
    /// </summary>
    public class SearchCountRequest
    {
        /// <summary>
        /// Full-text seach string
        /// </summary>
        public string SearchString { get; set; }

        /// <summary>
        /// Defines the degree of tolerance between keywords in search query. For example, if the value is 1, the following entry would return the object with  "elephants are cute", but not "elephants are very cute". but if "le * ants", it would also return "elephants are very cute"
        /// </summary>
        public int Slop { get; set; }
    }
}
