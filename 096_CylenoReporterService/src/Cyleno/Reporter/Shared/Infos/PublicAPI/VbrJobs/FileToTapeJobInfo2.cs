/*
 * Immutable public-API record for one file-to-tape job: its identity, owning backup server, status
 * with detail messages, and timing and transferred-data figures taken from its sessions.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    public record FileToTapeJobInfo2
    {
        public Guid? FileToTapeJobUid { get; init; }
        public string? Name { get; init; }
        public long BackupServerId { get; init; }
        public string? Description { get; init; }
        public BackupJobStatus Status { get; init; }
        public IEnumerable<string>? Details { get; init; }
        public DateTime? LastRun { get; init; }
        public int? LastRunDurationSec { get; init; }
        public int? AvgDurationSec { get; init; }
        public long? LastTransferredDataBytes { get; init; }
    }
}
