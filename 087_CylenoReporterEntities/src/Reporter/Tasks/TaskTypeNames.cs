/*
 * Pairs a task type with the text shown for it.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Tasks
{
    public class TaskTypeNames
    {
        public TaskType TaskType { get; set; }
        public string DisplayType { get; set; }
    }
}
