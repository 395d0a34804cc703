namespace Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Represents report tree item.
    /// </summary>
    [JsonConverter(typeof(BaseTreeItemConverter))]
    public class ReportTreeItem : BaseTreeItem
    {
        /// <summary>
        /// Gets or sets identifier.
        /// </summary>
        [JsonRequired]
        public int? ReportId { get; set; }

        /// <summary>
        /// Gets or sets folder identifier.
        /// </summary>
        public int? ParentFolderId { get; set; }

        /// <summary>
        /// Gets or sets sub nodes.
        /// </summary>
        public List<BaseTreeItem> Sections { get; set; }

        /// <summary>
        /// Gets or sets the report template unique name.
        /// </summary>
        /// <remarks>
        /// This is needed to distinguish reports not based on the templates (standard) and 
        /// reports based on the templates for inclusion checks into the packages.
        /// </remarks>
        [JsonIgnore]
        public string TemplateUid { get; set; }
        
        /// <summary>
        /// Gets or sets type of the tree item.
        /// </summary>
        public override TreeItemType ItemType { get; set; }
        
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <returns>Identifier of the node.</returns>
        public override int? GetId()
        {
            // The id may be null in memory, although JsonRequired asks for the property to be
            // present in JSON.
            return this.ReportId;
        }

        /// <summary>
        /// Gets the parent identifier.
        /// </summary>
        /// <returns>Identifier of the parent node.</returns>
        public override int? GetParentId()
        {
            // Reports hang under folders through ParentFolderId, so folder and report ids meet in
            // the same lookup and can collide in BuildTree.
            return this.ParentFolderId;
        }

        /// <summary>
        /// Returns the child nodes.
        /// </summary>
        /// <returns>List of child nodes.</returns>
        public override List<BaseTreeItem> GetChildren()
        {
            return this.Sections;
        }

        /// <summary>
        /// Sets the child nodes.
        /// </summary>
        /// <param name="items">List of child nodes.</param>
        public override void SetChildren(List<BaseTreeItem> items)
        {
            // Sets the same list that GetChildren returns, so report sections and tree children
            // are one collection.
            this.Sections = items;
        }
    }
}
