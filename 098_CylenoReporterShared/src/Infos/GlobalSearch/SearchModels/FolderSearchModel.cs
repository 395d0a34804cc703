/*
 * Holds a folder's id, name and path as the searchable data for folder lookup.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchModels
{
    public class FolderSearchModel
    {
        public int FolderId { get; set; }

        public string FolderPath { get; set; }

        public string Name { get; set; }
    }
}
