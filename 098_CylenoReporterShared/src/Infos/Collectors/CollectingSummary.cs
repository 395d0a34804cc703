/*
 * Task counts by outcome: successful, with warnings, and failed, stored as plain integers.
 */
namespace Cyleno.Reporter.Shared.Infos.Collectors
{
    public class CollectingSummary
    {
        public int TasksSuccess { get; set; }
        public int TasksWarning { get; set; }
        public int TasksFailed { get; set; }
    }
}
