/*
 * Tests ObjectCloner.CloneObject as a deep copy. Two-dimensional arrays, including nested objects
 * and null slots, must be copied element by element. A private field declared on a base class must
 * be copied too, not shared with the original.
 */
using System.Collections.Generic;
using Utilities;
using Xunit;

namespace Retriever.Tests;

/// <summary>
/// 014: the reflection deep copy of Utilities.ObjectCloner.
/// </summary>
public class ObjectClonerTests
{
    private class Grid
    {
        public string[,] Cells = { { "a", "b" }, { "c", "d" } };
        public Grid[,] Children = { { null, null } };
    }

    // An auto-property's backing field is private to the class that declares it.
    private class Owner
    {
        public List<string> Items { get; } = new() { "a" };
    }

    /// <summary>
    /// Declares nothing, so Items' backing field sits on Owner, where reflection over
    /// DerivedOwner's own private fields does not reach it.
    /// </summary>
    private class DerivedOwner : Owner { }

    [Fact]
    public void CloneCopiesTwoDimensionalArrays()
    {
        var grid = new Grid();
        grid.Children[0, 1] = new Grid();
        var copy = (Grid)ObjectCloner.CloneObject(grid);
        Assert.Equal("d", copy.Cells[1, 1]);
        Assert.NotSame(grid.Cells, copy.Cells);
        Assert.Null(copy.Children[0, 0]);
        // The nested Grid must be a new object, not the same reference.
        Assert.NotSame(grid.Children[0, 1], copy.Children[0, 1]);
        Assert.Equal("c", copy.Children[0, 1].Cells[1, 0]);
    }

    [Fact]
    public void CloneDeepensPrivateFieldsOfBaseClasses()
    {
        var owner = new DerivedOwner();
        var copy = (DerivedOwner)ObjectCloner.CloneObject(owner);
        // If the list were shared, "b" would also appear in the original.
        copy.Items.Add("b");
        Assert.Equal(new[] { "a" }, owner.Items);
    }
}
