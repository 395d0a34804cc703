/*
 * Tree node contract typed by TItem, with a nullable id, a nullable parent id and a child list
 * that can be read and replaced.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.TreeObjects
{
    public interface ITreeItem<TItem>
    {
        string Name { get; set; }

        int? GetId();

        int? GetParentId();

        List<TItem> GetChildren();

        void SetChildren(List<TItem> items);
    }
}
