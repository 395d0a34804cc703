/*
 * Root of a grid tree; Children is get-only but starts as an empty, mutable list.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Reports.Grid
{
    public class GridTree
    {
        public List<GridTreeItem> Children { get; } = new List<GridTreeItem>();
    }
}
