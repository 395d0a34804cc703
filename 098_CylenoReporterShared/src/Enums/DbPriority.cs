namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Priority of a database context when connections are capped (DbRequestsScheduling): Highest
    /// never waits, the others wait in that order. Normal, the default value, is Medium.
    /// </summary>
    public enum DbPriority
    {
        Lowest = -2,
        Low = -1,
        Medium = 0,
        High = 1,
        Highest = 2,
        Normal = Medium,
        // The jobs of 102 name the real-time priority (never waits) and the background task priority so.
        Real = Highest,
        TasksProcessing = Low
    }
}
