namespace Cyleno.Reporter.Shared.Audit
{
    /// <summary>
    /// One file a scheduled job copied into an output folder, as reported to the audit.
    /// </summary>
    public class AuditOutputObject
    {
        public string Name { get; set; }

        public string Path { get; set; }
    }
}
