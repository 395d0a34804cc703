namespace Cyleno.Reporter.Shared.Infos.TreeObjects
{
    /// <summary>
    /// Simple tree item structure (Without any additional fields)
    /// </summary>
    public class SimpleTreeItem : ITreeItem<SimpleTreeItem>
    {
        /// <summary>
        /// Item identifier at current hierarchy level
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Item parent identifier at previous hierarchy level
        /// </summary>
        public int? ParentId { get; set; }

        /// <summary>
        /// Item name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Item children at next hierarchy level
        /// </summary>
        public List<SimpleTreeItem> Childs { get; set; }

        /// <summary>
        /// Gets item identifier
        /// </summary>
        /// <returns>Numeric identifier of item</returns>
        public int? GetId()
        {
            return Id;
        }

        /// <summary>
        /// Gets item parent identifier
        /// </summary>
        /// <returns>Numeric parent identifier</returns>
        public int? GetParentId()
        {
            return ParentId;
        }

        /// <summary>
        /// Gets item children
        /// </summary>
        /// <returns>List of children</returns>
        public List<SimpleTreeItem> GetChildren()
        {
            // Returns the list itself, so callers editing it change the children of this item. It
            // is null until children are set.
            return Childs;
        }

        /// <summary>
        /// Sets item children list
        /// </summary>
        /// <param name="items">New children</param>
        public void SetChildren(List<SimpleTreeItem> items)
        {
            // Stores the given list by reference. Passing null clears the children.
            Childs = items;
        }
    }
}
