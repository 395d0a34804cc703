/*
 * Base of grid tree nodes: subclasses must override Type, and every node carries an id, parent id,
 * name and schedules.
 */
using Cyleno.Reporter.Shared.Infos.Schedules;

namespace Cyleno.Reporter.Shared.Infos.Reports.Grid
{
    public abstract class GridTreeItem
    {
        public abstract GridTreeItemType Type { get; }

        public int Id { get; set; }

        public int ParentId { get; set; }

        public string Name { get; set; }

        public CommonSchedulesContainer SchedulesContainer { get; set; }
    }
}
