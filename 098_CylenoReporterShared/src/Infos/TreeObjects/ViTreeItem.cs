namespace Cyleno.Reporter.Shared.Infos.TreeObjects
{
    using System.Collections.Generic;

    /// <summary>
    /// Class that represent tree post-added info.
    /// </summary>
    public class ViTreeItem : ITreeItem<ViTreeItem>, IInfrastructureObject
    {
        /// <summary>
        /// Gets or sets the postfix item id.
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets the postfix parent id.
        /// </summary>
        public int? ParentId { get; set; }

        /// <summary>
        /// Gets or sets the post info name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets object key.
        /// </summary>
        public string ObjectKey { get; set; }

        /// <summary>
        /// Gets or sets object type.
        /// </summary>
        public int ObjectType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether item allowed for use in project.
        /// </summary>
        public bool AllowedForUseInProject { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether object is selectable.
        /// </summary>
        public bool Selectable { get; set; }

        /// <summary>
        /// Gets or sets the childs.
        /// </summary>
        public List<ViTreeItem> Childs { get; set; }

        /// <summary>
        /// Return tree item id.
        /// </summary>
        /// <returns>Tree item id.</returns>
        public int? GetId()
        {
            // Getters return the stored values with no copy, so TreeBuilder works on these fields
            // directly.
            return this.Id;
        }

        /// <summary>
        /// Return identifier of tree item parent.
        /// </summary>
        /// <returns>Identifier of tree item parent.</returns>
        public int? GetParentId()
        {
            return this.ParentId;
        }

        /// <summary>
        /// Returns the childrens.
        /// </summary>
        /// <returns>The item childrens.</returns>
        public List<ViTreeItem> GetChildren()
        {
            return this.Childs;
        }

        /// <summary>
        /// Sets the child tree items.
        /// </summary>
        /// <param name="items">Collection of child tree items.</param>
        public void SetChildren(List<ViTreeItem> items)
        {
            // Stores the given list as is. TreeBuilder hands over the list from its lookup, so
            // both share the same instance.
            this.Childs = items;
        }
    }
}
