/*
 * Lists the states a remote reporter task can be in: idle, running, completed, failed or canceled.
 */
using System.Text.Json.Serialization;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;

public enum RestTaskState
{
    [JsonPropertyName("idle")]
    Idle,

    [JsonPropertyName("running")]
    Running,

    [JsonPropertyName("completed")]
    Completed,

    [JsonPropertyName("failed")]
    Failed,

    [JsonPropertyName("canceled")]
    Canceled
}
