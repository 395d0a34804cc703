namespace Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Represents folder tree item.
    /// </summary>
    [JsonConverter(typeof(BaseTreeItemConverter))]
    public class FolderTreeItem : BaseTreeItem
    {
        /// <summary>
        /// Gets type of the tree item.
        /// </summary>
        public override TreeItemType ItemType => TreeItemType.Folder;

        /// <summary>
        /// Gets or sets folder identifier.
        /// </summary>
        public int? FolderId { get; set; }

        /// <summary>
        /// Gets or sets parent folder identifier.
        /// </summary>
        public int? ParentFolderId { get; set; }

        /// <summary>
        /// Gets or sets list of children nodes.
        /// </summary>
        public List<BaseTreeItem> Children { get; set; }

        /// <summary>
        /// Gets or sets the ID of the user who created the folder.
        /// </summary>
        public int? UserId { get; set; }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <returns>Identifier of the node.</returns>
        public override int? GetId()
        {
            // The folder id is both this node's key and the parent key that children's
            // ParentFolderId must match when the tree is built.
            return this.FolderId;
        }

        /// <summary>
        /// Gets the parent identifier.
        /// </summary>
        /// <returns>Identifier of the parent node.</returns>
        public override int? GetParentId()
        {
            // A null parent leaves this folder out of BuildTree's lookup, so it can only appear
            // there as the root.
            return this.ParentFolderId;
        }

        /// <summary>
        /// Returns the child nodes.
        /// </summary>
        /// <returns>List of child nodes.</returns>
        public override List<BaseTreeItem> GetChildren()
        {
            return this.Children;
        }

        /// <summary>
        /// Sets the child nodes.
        /// </summary>
        /// <param name="items">List of child nodes.</param>
        public override void SetChildren(List<BaseTreeItem> items)
        {
            this.Children = items;
        }
    }
}
