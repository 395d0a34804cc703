namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    /// <summary>
    /// Defines a backup server Id along with its state and name.
    /// </summary>
    public class BackupServerResult
    {
        /// <summary>
        /// The Entity Id of a collecting state monitor.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// The Cyleno backup server name.
        /// </summary>
        /// <remarks>
        /// If the Cyleno backup server is disconnected from the Reporter Server, the value may be empty.
        /// </remarks>
        public string? Name { get; set; }

        /// <summary>
        /// The Cyleno backup server Monitor state.
        /// </summary>
        public BackupCollectingStatus Status { get; set; }
    }
}
