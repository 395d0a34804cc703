/*
 * Serializable commands: run, cancel the current task, or cancel all.
 */
namespace Utilities
{
    [System.Serializable()]
    public enum TasksStatesCommands : int
    {
        Run,
        CancelCurrent,
        CancelAll
    }
}
