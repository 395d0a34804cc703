namespace MelneRio.Agent.Http.Implementations;

public class HttpClientOptions
{
    /// <summary>
    /// A request that fails to connect or gets a server error (5xx, 408) is sent again, a few times.
    /// </summary>
    public bool EnableRetries { get; set; }
}
