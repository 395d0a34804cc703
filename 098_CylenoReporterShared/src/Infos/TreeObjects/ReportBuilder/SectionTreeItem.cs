namespace Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Represents section tree item.
    /// </summary>
    [JsonConverter(typeof(BaseTreeItemConverter))]
    public class SectionTreeItem : BaseTreeItem
    {
        /// <summary>
        /// Gets type of the tree item.
        /// </summary>
        public override TreeItemType ItemType => TreeItemType.Section;
        
        /// <summary>
        /// Gets or sets identifier.
        /// </summary>
        public int? SectionId { get; set; }

        /// <summary>
        /// Gets or sets parent identifier.
        /// </summary>
        public int? ReportId { get; set; }

        /// <summary>
        /// Gets or sets the type of the section.
        /// </summary>
        /// <value>
        /// The type of the section.
        /// </value>
        public string SectionType { get; set; }
        
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <returns>Identifier of the node.</returns>
        public override int? GetId()
        {
            // Section ids share the number space of folder and report ids in the generic helpers.
            // Only GetUniqueId tells them apart by type.
            return this.SectionId;
        }

        /// <summary>
        /// Gets the parent identifier.
        /// </summary>
        /// <returns>Identifier of the parent node.</returns>
        public override int? GetParentId()
        {
            // A new empty list is made on each call, so anything added to it is lost and the walk
            // always stops at a section.
            return this.ReportId;
        }

        /// <summary>
        /// Returns the child nodes.
        /// </summary>
        /// <returns>List of child nodes.</returns>
        public override List<BaseTreeItem> GetChildren()
        {
            // Sections have no child items, so an empty list is returned instead of null.
            return new List<BaseTreeItem>();
        }

        /// <summary>
        /// Sets the child nodes.
        /// </summary>
        /// <param name="items">List of child nodes.</param>
        public override void SetChildren(List<BaseTreeItem> items)
        {
        }
    }
}
