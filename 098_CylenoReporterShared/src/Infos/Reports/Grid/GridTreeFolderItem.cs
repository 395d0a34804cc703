/*
 * Folder node in the grid tree; Type is fixed to Folder and Children starts empty, so items can be
 * added at once.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Reports.Grid
{
    public class GridTreeFolderItem : GridTreeItem
    {
        public override GridTreeItemType Type => GridTreeItemType.Folder;

        public bool IsExternalAppFolder { get; set; }

        public List<GridTreeItem> Children { get; set; } = new List<GridTreeItem>();
    }
}
