/*
 * Creates traversal specs and links them into the graphs PropertyFilterSpecBuilder returns. Create
 * checks name, type and path, and its two-argument form makes a unique name. MakeChild nests the
 * child spec object itself. MakeLoopback and MakeBind append a new SelectionSpec holding only a
 * name, which the collector matches to a full spec elsewhere in the filter. Each link step rejects
 * an entry whose name is already present and grows selectSet by one through AddChild.
 */
#region

using System;
using System.Collections.Generic;
using Evteto.Calderex.Vim;

#endregion


namespace Cyleno.Visoap;

#region

#endregion

/// <summary>
/// Builds caldeRex TraversalSpecs and links them. The collector finds named SelectionSpecs by name,
/// so names must be unique within one filter.
/// </summary>
public static class VITraversalSpecBuilder
{
    #region Public

    public static TraversalSpec Create(string name, string type, string path, bool skip)
    {
        var result = Create(name, type, path);
        // skip is only sent when skipSpecified is true, so both are set together.
        result.skip = skip;
        result.skipSpecified = true;

        return result;
    }

    public static TraversalSpec Create(string name, string type, string path)
    {
        if (string.IsNullOrEmpty(name))
        {
            throw new ArgumentNullException("TraversalSpec name is null or empty.");
        }

        if (string.IsNullOrEmpty(type))
        {
            throw new ArgumentNullException("TraversalSpec type is null or empty.");
        }

        if (string.IsNullOrEmpty(path))
        {
            throw new ArgumentNullException("TraversalSpec path is null or empty.");
        }

        return new TraversalSpec()
        {
            name = name,
            type = type,
            path = path,
            skipSpecified = false,
            selectSet = null
        };
    }

    public static TraversalSpec Create(string type, string path)
    {
        // The GUID keeps specs with the same type and path apart. For example, two
        // Folder→childEntity specs get different In_Folder_go_to_childEntity_(…) names, so name
        // references and duplicate checks never mix them up.
        var name = "In_" + type + "_go_to_" + path + "_(" + Guid.NewGuid().ToString() + ")";
        return Create(name, type, path);
    }


    /// <summary>
    /// Grows selectSet by one slot and leaves the new last slot null for the caller to fill at
    /// once; the duplicate checks read the name of every existing entry. Each add copies the array,
    /// e.g. 2 entries become a new array of 3.
    /// </summary>
    private static void AddChild(TraversalSpec toSpec)
    {
        if (toSpec == null)
        {
            throw new ArgumentNullException("toSpec");
        }

        if (toSpec.selectSet == null)
        {
            toSpec.selectSet = new SelectionSpec[1];
        }
        else
        {
            var list = new List<SelectionSpec>();
            list.AddRange(toSpec.selectSet);
            toSpec.selectSet = new SelectionSpec[list.Count + 1];
            list.CopyTo(toSpec.selectSet, 0);
        }
    }

    /// <summary>
    ///     Add child spec into the given traversal spec's selection set.
    ///     It supports creating recursively traversal spec.
    /// </summary>
    /// <param name="toSpec">Traversal spec that will be added with a child</param>
    /// <param name="childSpec">the child spec</param>
    public static void MakeChild(TraversalSpec toSpec, TraversalSpec childSpec)
    {
        if (toSpec == null)
        {
            throw new ArgumentNullException("toSpec");
        }

        if (childSpec == null)
        {
            throw new ArgumentNullException("childSpec");
        }

        if (toSpec.selectSet != null)
        {
            foreach (var childS in toSpec.selectSet)
            {
                // Duplicates are found by name, so MakeChild and MakeBind to the same spec on one
                // parent also clash.
                if (childS.name == childSpec.name)
                {
                    throw new InvalidOperationException("Child spec was added to this TraversalSpec already.");
                }
            }
        }

        AddChild(toSpec);
        toSpec.selectSet[toSpec.selectSet.Length - 1] = childSpec;
    }

    public static void MakeLoopback(TraversalSpec toSpec)
    {
        if (toSpec == null)
        {
            throw new ArgumentNullException("toSpec");
        }

        if (string.IsNullOrEmpty(toSpec.name))
        {
            throw new InvalidOperationException("TraversalSpec name should be assigned!");
        }

        if (toSpec.selectSet != null)
        {
            foreach (var childS in toSpec.selectSet)
            {
                if (childS.name == toSpec.name)
                {
                    throw new InvalidOperationException("Loopback was added to this TraversalSpec already.");
                }
            }
        }

        AddChild(toSpec);
        // A name-only entry naming the spec itself makes the collector apply it again to each
        // object it reaches, e.g. childEntity inside childEntity to any depth.
        toSpec.selectSet[toSpec.selectSet.Length - 1] = new SelectionSpec();
        toSpec.selectSet[toSpec.selectSet.Length - 1].name = toSpec.name;
    }

    public static void MakeBind(TraversalSpec toSpec, TraversalSpec bindedSpec)
    {
        if (toSpec == null)
        {
            throw new ArgumentNullException("Bind destination TraversalSpec reference is null.");
        }

        if (bindedSpec == null)
        {
            throw new ArgumentNullException("Binded TraversalSpec reference is null.");
        }

        if (string.IsNullOrEmpty(bindedSpec.name))
        {
            throw new InvalidOperationException("Binded TraversalSpec name should be assigned!");
        }

        if (toSpec.selectSet != null)
        {
            foreach (var childS in toSpec.selectSet)
            {
                if (childS.name == bindedSpec.name)
                {
                    throw new InvalidOperationException("Source spec was binded to this TraversalSpec already.");
                }
            }
        }

        AddChild(toSpec);
        // Only the name is copied. The bound spec must also appear in full elsewhere in the
        // filter, and two specs can point at each other without nesting objects in a cycle.
        toSpec.selectSet[toSpec.selectSet.Length - 1] = new SelectionSpec();
        toSpec.selectSet[toSpec.selectSet.Length - 1].name = bindedSpec.name;
    }

    #endregion
}
