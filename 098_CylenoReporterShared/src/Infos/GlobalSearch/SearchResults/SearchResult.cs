/*
 * Abstract base for search results; it carries only the result Type.
 */
using System;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults
{
    public abstract class SearchResult
    {
        public SearchResultType Type { get; set; }
    }
}
