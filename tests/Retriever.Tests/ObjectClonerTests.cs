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

    [Fact]
    public void CloneCopiesTwoDimensionalArrays()
    {
        var grid = new Grid();
        grid.Children[0, 1] = new Grid();
        var copy = (Grid)ObjectCloner.CloneObject(grid);
        Assert.Equal("d", copy.Cells[1, 1]);
        Assert.NotSame(grid.Cells, copy.Cells);
        Assert.Null(copy.Children[0, 0]);
        Assert.NotSame(grid.Children[0, 1], copy.Children[0, 1]);
        Assert.Equal("c", copy.Children[0, 1].Cells[1, 0]);
    }
}
