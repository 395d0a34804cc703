/*
 * Represents one report folder and plugs it into generic tree handling through
 * ITreeItem<FolderInfo>. The four interface methods read or write FolderId, ParentFolderId and
 * ChildFolders directly, so a tree built through them lives in ChildFolders.
 */
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.TreeObjects;

namespace Cyleno.Reporter.Shared.Infos.Reports
{
    public class FolderInfo : ITreeItem<FolderInfo>
    {
        public int? FolderId { get; set; }
        public int? ParentFolderId { get; set; }
        public int UserId { get; set; }
        public string Name { get; set; }
        public bool Predefined { get; set; }
        public bool IsExternalAppFolder { get; set; }
        public List<FolderInfo> ChildFolders { get; set; }

        public int? GetId()
        {
            return FolderId;
        }

        public int? GetParentId()
        {
            return ParentFolderId;
        }

        public List<FolderInfo> GetChildren()
        {
            return ChildFolders;
        }

        /// <summary>
        /// Stores the list reference as given, replacing any earlier children rather than merging
        /// them.
        /// </summary>
        public void SetChildren(List<FolderInfo> items)
        {
            ChildFolders = items;
        }
    }
}
