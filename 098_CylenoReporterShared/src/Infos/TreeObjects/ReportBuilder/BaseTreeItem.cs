namespace Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Base class for all tree items.
    /// </summary>
    [JsonConverter(typeof(BaseTreeItemConverter))]
    public abstract class BaseTreeItem : ITreeItem<BaseTreeItem>
    {
        /// <summary>
        /// Gets or sets node name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <returns>Identifier of the node.</returns>
        public abstract int? GetId();

        /// <summary>
        /// Gets the parent identifier.
        /// </summary>
        /// <returns>Identifier of the parent node.</returns>
        public abstract int? GetParentId();

        /// <summary>
        /// Returns the items.
        /// </summary>
        /// <returns>List of nodes.</returns>
        public abstract List<BaseTreeItem> GetChildren();

        /// <summary>
        /// Sets the child nodes.
        /// </summary>
        /// <param name="items">List of child nodes.</param>
        public abstract void SetChildren(List<BaseTreeItem> items);

        /// <summary>
        /// Gets or sets type of the tree item.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public virtual TreeItemType ItemType { get; set; }
    }
}
