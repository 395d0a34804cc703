namespace MelneRio.Collector.Vbm.Rest;

/// <summary>
/// One GET of the server's REST API: /v{ApiVersion}/{Path}?{Query}. Anonymous requests go without
/// the bearer token; Timeout and RetryCount fall back to the collector's HTTP settings; a failed try
/// is passed to ExceptionLogger when it is set, else logged.
/// </summary>
internal class RestRequest
{
    public int ApiVersion { get; init; }
    public string Path { get; init; }
    public IReadOnlyDictionary<string, string> Query { get; init; }
    public bool Anonymous { get; init; }
    public TimeSpan? Timeout { get; init; }
    public int? RetryCount { get; init; }
    public Action<Exception> ExceptionLogger { get; init; }
}
