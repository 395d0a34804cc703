namespace Cyleno.Reporter.Shared.Infos.TreeObjects
{
    using System.Collections.Generic;

    /// <summary>
    /// Class that represent light version of vi trees info.
    /// </summary>
    public class ViTreeItemLite : ITreeItem<ViTreeItemLite>
    {
        /// <summary>
        /// Gets or sets the postfix item id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the postfix parent id.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// Gets or sets the post info name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets object type.
        /// </summary>
        public ViTreeItemType ObjectType { get; set; }

        /// <summary>
        /// Gets or sets the childs.
        /// </summary>
        public List<ViTreeItemLite> Childs { get; set; }

        /// <summary>
        /// Gets the identifier of  the tree item.
        /// </summary>
        /// <returns>Identifier of the tree item.</returns>
        public int? GetId()
        {
            // Id is not nullable, so the result always has a value and TreeBuilder never drops
            // this item for a missing id.
            return this.Id;
        }

        /// <summary>
        /// Gets the identifier of parent tree item.
        /// </summary>
        /// <returns>Identifier of parent tree item.</returns>
        public int? GetParentId()
        {
            // ParentId defaults to 0, so a root that was never given a parent still reports parent
            // 0. BuildTree will then file it under key 0.
            return this.ParentId;
        }

        /// <summary>
        /// Gets the children items.
        /// </summary>
        /// <returns>List of child items.</returns>
        public List<ViTreeItemLite> GetChildren()
        {
            return this.Childs;
        }

        /// <summary>
        /// Sets the child tree items.
        /// </summary>
        /// <param name="items">Collection of child tree items.</param>
        public void SetChildren(List<ViTreeItemLite> items)
        {
            this.Childs = items;
        }
    }
}
