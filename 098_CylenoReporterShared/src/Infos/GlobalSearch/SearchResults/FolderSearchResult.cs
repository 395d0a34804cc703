/*
 * Returns a matched folder with id, path and name, plus the inherited Type field carrying the
 * result kind.
 */
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.Enums;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults
{
    public class FolderSearchResult : SearchResult
    {
        public int FolderId { get; set; }

        public string FolderPath { get; set; }

        public string Name { get; set; }
    }
}
