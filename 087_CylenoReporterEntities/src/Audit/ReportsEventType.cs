namespace Cyleno.Reporter.Entities.Audit
{
    /// <summary>
    /// Stored by value; reordering members changes meaning of existing rows.
    /// </summary>
    public enum ReportsEventType
    {
        Unknown,

        Create,

        Delete,

        Modify,

        Preview,

        Schedule,

        Export,
        /// <summary>
        /// A member that 096's report service names and no file declares: its stored number is unknown, so it
        /// takes the next free number.
        /// </summary>
        ReportsGenerationStatus = 7,
    }
}
