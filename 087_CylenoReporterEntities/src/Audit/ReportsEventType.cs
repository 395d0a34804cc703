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

        Export
    }
}
