namespace MelneRio.Enums
{
    /// <summary>
    /// State of a cloud database that the extended platform collector (049) stores; Azure's "status" text is parsed by
    /// name, and -1 (Unknown) is what a missing or unknown state becomes.
    /// </summary>
    public enum BpExpDatabaseStatus
    {
        Unknown = -1,
        Available = 1,
    }
}
