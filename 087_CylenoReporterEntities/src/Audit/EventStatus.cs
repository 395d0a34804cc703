namespace Cyleno.Reporter.Entities.Audit
{
    /// <summary>
    /// Byte-backed; Unknown is zero, the default for an unset status.
    /// </summary>
    public enum EventStatus : byte
    {
        Unknown,

        Success,

        Warning,

        Error,
        /// <summary>
        /// Other spellings of the members above that 096's report service uses (aliases).
        /// </summary>
        success = Success,
        warning = Warning,
        failed = Error,
        Succeded = Success,
    }
}
