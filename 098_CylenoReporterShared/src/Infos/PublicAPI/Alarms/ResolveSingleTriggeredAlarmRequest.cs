namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    /// <summary>
    /// Resolve single triggered alarm
    /// </summary>
    public class ResolveSingleTriggeredAlarmRequest
    {
        /// <summary>
        /// Comment on resolve action
        /// </summary>
        /// <example></example>
        public string Comment { get; set; }
        /// <summary>
        /// Resolve mode
        /// </summary>
        /// <example>Auto</example>
        public ResolveType ResolveType { get; set; }
    }
}
