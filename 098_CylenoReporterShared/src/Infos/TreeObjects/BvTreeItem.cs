/*
 * Tree node that exposes its Id, ParentId and Childs through the ITreeItem accessors. The getters
 * return the stored fields directly, and SetChildren replaces the list reference without copying
 * it.
 */
namespace Cyleno.Reporter.Shared.Infos.TreeObjects
{
    public class BvTreeItem : ITreeItem<BvTreeItem>, IInfrastructureObject
    {
        public int? Id { get; set; }

        public int? ParentId { get; set; }

        public string BvObjectKey { get; set; }

        public string Name { get; set; }

        public string AttributeName { get; set; }

        public int ObjectType { get; set; }

        public bool Category { get; set; }

        /// <summary>
        /// Childs stays null until the setter or SetChildren assigns a list.
        /// </summary>
        public List<BvTreeItem> Childs { get; set; }

        /// <summary>
        /// Every new instance starts checkable unless a caller clears the flag.
        /// </summary>
        public bool Checkable { get; set; } = true;

        public int? GetId()
        {
            return Id;
        }

        public int? GetParentId()
        {
            return ParentId;
        }

        public List<BvTreeItem> GetChildren()
        {
            return Childs;
        }

        public void SetChildren(List<BvTreeItem> items)
        {
            Childs = items;
        }
    }
}
