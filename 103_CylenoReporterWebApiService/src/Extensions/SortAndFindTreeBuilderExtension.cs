/*
 * Prunes a tree in place to the items that match a filter plus their ancestors, so each match
 * keeps its path to the root. Both methods flatten the tree and filter the flat list. They mark
 * each match and its chain of real parents as alive, then replace every item's children with its
 * alive children only. CutTree keys items by GetId and can also sort the surviving children.
 * CutMixedTree keys items by TreeBuilder.GetUniqueId and does not sort. A null query or filter
 * returns the root untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;

namespace Cyleno.Reporter.WebApiService.Extensions;

public static class SortAndFindTreeBuilderExtension
{
    // helper function for treebuilders / build tree depends on sort and find promt
    public static TTreeItem CutTree<TTreeItem>(this TTreeItem root, SortAndFindQuery query) where TTreeItem : class, ITreeItem<TTreeItem>
    {
        if (query is null)
        {
            return root;
        }

        // Flattening lets the filter test items at every level in one pass; parentById maps each
        // id to its real parent's id.
        var items = TreeBuilder.Traverse(root).ToList();
        var parentById = TreeBuilder.ChildrenAndTheirRealParents(root);

        // identify items that need to be displayed ("alive")
        var alive = new HashSet<int>();

        var filteredAllOnLevel = items.AsQueryable()
            .ApplyFilters(query.Filter)
            .ToList();

        var rootId = root.GetId();
        foreach (var item in filteredAllOnLevel)
        {
            var parentsStack = new Stack<int>();

            var currentId = item.GetId();
            // An item without an id can match but is never marked alive, so it drops out.
            if (currentId.HasValue)
            {
                parentsStack.Push(currentId.Value);

                while (parentsStack.Count > 0)
                {
                    var current = parentsStack.Pop();
                    alive.Add(current);

                    // The upward walk stops at the root, e.g. a match 7 under 3 under root 1 marks
                    // 7, 3 and 1 alive.
                    if (current != rootId)
                    {
                        // real parent is null only for root
                        var parentId = parentById[current];
                        if (parentId.HasValue)
                        {
                            parentsStack.Push(parentId.Value);
                        }
                    }
                }
            }
        }

        foreach (var item in items)
        {
            var children = item.GetChildren();
            // An item with no children is left as it is; an item whose children all fail gets null
            // instead of an empty list.
            if (children is not null && children.Count != 0)
            {
                // only alive children
                var aliveChildren = children.Where(n => n.GetId().HasValue && alive.Contains(n.GetId().Value)).ToList();
                children = aliveChildren.Count == 0 ? null : aliveChildren;

                // Sorting applies to each surviving sibling list separately, so the shape of the
                // tree is kept.
                if (children is not null && query.Sort is not null && query.Sort.Length > 0)
                {
                    children = children
                        .AsQueryable()
                        .ApplySorting(query)
                        .ToList();
                }

                item.SetChildren(children);
            }
        }

        // The root is returned even when nothing matched; its children are then null.
        return root;
    }

    public static BaseTreeItem CutMixedTree(BaseTreeItem root, FilterExpression filter)
    {
        if (filter is null)
        {
            return root;
        }

        // Keys here are ulong values from GetUniqueId, so the alive set and the parent map use
        // them instead of GetId.
        var rootUniqueId = TreeBuilder.GetUniqueId(root);

        var items = TreeBuilder.Traverse(root).ToList();
        var parentById = TreeBuilder.ChildrenAndTheirRealParentsMixed(root);

        // identify items that need to be displayed ("alive")
        var alive = new HashSet<ulong>();

        var filteredAllOnLevel = items.AsQueryable()
            .ApplyFilters(filter)
            .ToList();

        foreach (var item in filteredAllOnLevel)
        {
            var parentsStack = new Stack<ulong>();

            // GetId still decides which matches count, though the walk itself uses the unique id.
            if (item.GetId().HasValue)
            {
                parentsStack.Push(TreeBuilder.GetUniqueId(item));

                while (parentsStack.Count > 0)
                {
                    var current = parentsStack.Pop();
                    alive.Add(current);

                    if (current != rootUniqueId)
                    {
                        // real parent is null only for root
                        var parentId = parentById[current];
                        if (parentId.HasValue)
                        {
                            parentsStack.Push(parentId.Value);
                        }
                    }
                }
            }
        }

        foreach (var item in items)
        {
            var children = item.GetChildren();
            if (children is not null && children.Count != 0)
            {
                // only alive children
                var aliveChildren = children.Where(
                    n => n.GetId().HasValue && alive.Contains(TreeBuilder.GetUniqueId(n))).ToList();
                children = aliveChildren.Count == 0 ? null : aliveChildren;

                item.SetChildren(children);
            }
        }

        return root;
    }
}
