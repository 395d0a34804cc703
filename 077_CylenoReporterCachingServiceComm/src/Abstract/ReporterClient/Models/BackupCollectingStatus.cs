using System.Text.Json.Serialization;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;

/// <summary>
///     Represents the status of a backup infrastructure collection task.
/// </summary>
public enum BackupCollectingStatus
{
    /// <summary>
    /// The wire value "NA" maps to Unknown, so a status string that differs only by name still
    /// reads into this member.
    /// </summary>
    [JsonStringEnumMemberName("NA")]
    Unknown,

    [JsonPropertyName("Collecting")]
    Collecting,

    [JsonPropertyName("Ready")]
    Ready
}
