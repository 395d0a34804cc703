namespace Cyleno.Reporter.Shared.Infos.TreeObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides tree building support.
    /// </summary>
    public static class TreeBuilder
    {
        /// <summary>
        /// Builds tree of tree items.
        /// </summary>
        /// <typeparam name="TTreeItem">Type of the tree item.</typeparam>
        /// <param name="root">The root node.</param>
        /// <param name="items">The items to build tree from.</param>
        /// <param name="comparer">The optional tree items comparer.</param>
        /// <returns>Root node with built tree.</returns>
        public static TTreeItem BuildTree<TTreeItem>(TTreeItem root, IEnumerable<TTreeItem> items,
            IComparer<TTreeItem> comparer = null)
            where TTreeItem : class, ITreeItem<TTreeItem>
        {
            // A null root yields null at once, so items is never enumerated and a null items
            // sequence goes unnoticed in that case.
            if (root == null)
            {
                return null;
            }

            Dictionary<int, List<TTreeItem>> children = new Dictionary<int, List<TTreeItem>>();

            foreach (TTreeItem item in items)
            {
                // A node naming itself as parent would become its own child and loop the walk in
                // MakeTree forever. Two null ids also compare equal here, so an item with neither
                // id nor parent id throws as well.
                if (item.GetId() == item.GetParentId())
                {
                    throw new InvalidOperationException("Failed to create tree of objects. Invalid item reference link.");
                }

                int? parentId = item.GetParentId();

                // Items with no parent id are left out of the lookup and never attached anywhere;
                // the root is expected to come in through the root argument instead.
                if (parentId.HasValue)
                {
                    int pid = parentId.Value;

                    if (!children.ContainsKey(pid))
                    {
                        children.Add(pid, new List<TTreeItem>());
                    }

                    children[pid].Add(item);
                }
            }

            // The lists stored in the lookup become the children lists of the nodes themselves, so
            // no copy is made and later changes to them show in the tree.
            return MakeTree(root, children, comparer);
        }

        /// <summary>
        /// Gets all tree items ids for a specified item.
        /// </summary>
        /// <typeparam name="TTreeItem">Tree item type for this type of domain.</typeparam>
        /// <param name="root">Tree item object.</param>
        /// <param name="folders">The list of folders to analyze.</param>
        /// <returns>
        /// List of tree items ids for specified sub-tree of tree items.
        /// </returns>
        public static ISet<int> GetSubTreeItemsIds<TTreeItem>(TTreeItem root, IEnumerable<TTreeItem> folders)
            where TTreeItem : class, ITreeItem<TTreeItem>
        {
            // The root is kept out of every child list, so a root that has a parent in the same
            // input is not pushed again under that parent.
            Dictionary<int?, List<TTreeItem>> children = new Dictionary<int?, List<TTreeItem>>();

            foreach (TTreeItem item in folders)
            {
                int? parentId = item.GetParentId();

                if (parentId.HasValue && item.GetId() != root.GetId())
                {
                    int id = parentId.Value;

                    if (!children.ContainsKey(id))
                    {
                        children.Add(id, new List<TTreeItem>());
                    }

                    children[id].Add(item);
                }
            }

            Stack<TTreeItem> stack = new Stack<TTreeItem>(new[] { root });

            HashSet<int> ids = new HashSet<int>();

            while (stack.Any())
            {
                TTreeItem current = stack.Pop();

                // A node without an id cannot be put in the result set, so the walk stops with an
                // exception instead of skipping it.
                ids.Add(current.GetId() ?? throw new InvalidOperationException("Tree item identifier cannot be null"));

                // Only direct cycles through the root are blocked; a longer cycle among other
                // items would keep the stack growing forever.
                if (children.TryGetValue(
                        current.GetId() ?? throw new InvalidOperationException("Tree item identifier cannot be null"),
                        out List<TTreeItem> childrenItems))
                {
                    foreach (TTreeItem item in childrenItems)
                    {
                        stack.Push(item);
                    }
                }
            }

            return ids;
        }

        /// <summary>
        /// Gets all tree children and their real parents.
        /// </summary>
        /// <typeparam name="TTreeItem">Tree item type for this type of domain.</typeparam>
        /// <param name="root">Tree item object.</param>
        /// <returns>
        /// List of tree items with id's and their corresponding parent item id's.
        /// </returns>
        public static Dictionary<int, int?> ChildrenAndTheirRealParents<TTreeItem>(TTreeItem root)
            where TTreeItem : class, ITreeItem<TTreeItem>
        {
            var idsAndTheirRealParents = new Dictionary<int, int?>();
            if (root == null)
            {
                return idsAndTheirRealParents;
            }

            var stack = new Stack<TTreeItem>();
            stack.Push(root);

            while (stack.Any())
            {
                TTreeItem current = stack.Pop();

                var childrenItems = current.GetChildren();
                if (childrenItems != null)
                {
                    foreach (TTreeItem item in childrenItems)
                    {
                        var currentId = item.GetId();
                        if (currentId.HasValue)
                        {
                            // Dictionary.Add throws on a repeated key, so an id that shows up
                            // twice in the tree fails the whole call. Children without an id are
                            // dropped together with their whole subtree.
                            idsAndTheirRealParents.Add(currentId.Value, current.GetId());

                            stack.Push(item);
                        }
                    }
                }
            }

            return idsAndTheirRealParents;
        }

        /// <summary>
        /// Gets all tree children and their real parents (mixed types only).
        /// </summary>
        /// <param name="root">Tree item object.</param>
        /// <returns>
        /// List of tree items with id's and their corresponding parent item id's.
        /// </returns>
        public static Dictionary<ulong, ulong?> ChildrenAndTheirRealParentsMixed(
            ReportBuilder.BaseTreeItem root)
        {
            var idsAndTheirRealParents = new Dictionary<ulong, ulong?>();
            if (root == null)
            {
                return idsAndTheirRealParents;
            }

            var stack = new Stack<ReportBuilder.BaseTreeItem>();
            stack.Push(root);

            while (stack.Any())
            {
                var current = stack.Pop();

                var childrenItems = current.GetChildren();
                if (childrenItems != null)
                {
                    foreach (var item in childrenItems)
                    {
                        if (item.GetId().HasValue)
                        {
                            // Keys combine item type and id, so a folder and a report that share
                            // the number 5 still get separate entries.
                            idsAndTheirRealParents.Add(GetUniqueId(item), GetUniqueId(current));

                            stack.Push(item);
                        }
                    }
                }
            }

            return idsAndTheirRealParents;
        }

        /// <summary>
        /// Gets the unique id.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>Unique id of the node.</returns>
        public static ulong GetUniqueId(ReportBuilder.BaseTreeItem item)
        {
            // The type goes into the upper 32 bits and the id into the lower 32. For example type
            // 1 with id 7 gives 0x0000000100000007. A missing id counts as 0, and a negative id
            // keeps its 32-bit pattern as an unsigned value.
            return ((ulong)item.ItemType << 32) | (uint)item.GetId().GetValueOrDefault();
        }


        /// <summary>
        /// Traverses this tree and returns flat collection of items.
        /// </summary>
        /// <typeparam name="TTreeItem">Tree item type for this type of domain.</typeparam>
        /// <param name="root">Tree item object.</param>
        /// <returns>
        /// Recursively enumerated collection that containing all tree items.
        /// </returns>
        public static IEnumerable<TTreeItem> Traverse<TTreeItem>(TTreeItem root)
            where TTreeItem : class, ITreeItem<TTreeItem>
        {
            if (root == null)
            {
                yield break;
            }

            var stack = new Stack<TTreeItem>();
            stack.Push(root);

            while (stack.Any())
            {
                TTreeItem current = stack.Pop();
                // Yields in depth-first order from the root. Siblings come out in reverse list
                // order because the stack pops the last one pushed first.
                yield return current;

                var childrenItems = current.GetChildren();
                if (childrenItems != null)
                {
                    foreach (TTreeItem item in childrenItems)
                    {
                        stack.Push(item);
                    }
                }
            }
        }


        /// <summary>
        /// Makes a tree of items.
        /// </summary>
        /// <typeparam name="TTreeItem">Type of the tree item.</typeparam>
        /// <param name="root">The root node.</param>
        /// <param name="children">The dictionary containing parent node id as a key and list of child nodes as a value.</param>
        /// <param name="comparer">The optional tree items comparer.</param>
        /// <returns>Root node with built tree.</returns>
        public static TTreeItem MakeTree<TTreeItem>(TTreeItem root, IDictionary<int, List<TTreeItem>> children,
            IComparer<TTreeItem> comparer = null)
            where TTreeItem : class, ITreeItem<TTreeItem>
        {
            // The root must not be null; unlike BuildTree, this method does not check it. Nodes
            // with no entry in the lookup keep whatever children they already had.
            Stack<TTreeItem> stack = new Stack<TTreeItem>(new[] { root });

            while (stack.Any())
            {
                TTreeItem current = stack.Pop();

                int? id = current.GetId();

                if (id.HasValue && children.TryGetValue(id.Value, out List<TTreeItem> items))
                {
                    if (comparer != null)
                    {
                        // Sorting works in place on the dictionary's list, so the caller's lookup
                        // ends up sorted too.
                        items.Sort(comparer);
                    }

                    current.SetChildren(items);

                    foreach (TTreeItem item in items)
                    {
                        stack.Push(item);
                    }
                }
            }

            return root;
        }

        /// <summary>
        /// Transforms tree of items to flat list.
        /// </summary>
        /// <typeparam name="TTreeItem">Type of the tree item.</typeparam>
        /// <param name="roots">The tree roots.</param>
        /// <returns>
        /// Flat list of all nodes.
        /// </returns>
        public static List<TTreeItem> ToFlatList<TTreeItem>(IEnumerable<TTreeItem> roots)
            where TTreeItem : class, ITreeItem<TTreeItem>
        {
            List<TTreeItem> items = new List<TTreeItem>();

            // Every root must be non-null. The order is depth-first with each node added after its
            // children are pushed, so a parent always comes before its descendants.
            Stack<TTreeItem> stack = new Stack<TTreeItem>(roots);

            while (stack.Any())
            {
                TTreeItem current = stack.Pop();

                foreach (TTreeItem child in current.GetChildren() ?? Enumerable.Empty<TTreeItem>())
                {
                    stack.Push(child);
                }

                items.Add(current);
            }

            return items;
        }
    }
}
