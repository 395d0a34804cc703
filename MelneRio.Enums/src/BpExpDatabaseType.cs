namespace MelneRio.Enums
{
    /// <summary>
    /// Kind of a cloud database that the extended platform collector (049) stores; Azure's "databaseType" text is
    /// parsed by name.
    /// </summary>
    public enum BpExpDatabaseType
    {
        Unknown = -1,
        Standalone = 1,
        RDS = 2,
        DbAsAService = 3,
    }
}
