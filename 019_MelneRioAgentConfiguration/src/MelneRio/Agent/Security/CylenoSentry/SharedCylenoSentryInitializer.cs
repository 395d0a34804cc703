using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration;

namespace MelneRio.Agent.Security.CylenoSentry;

/// <summary>
/// Prepares this machine's Cyleno Sentry verifier: loads the shared library from Folders.SharedCylenoSentry (see
/// CylenoSentryInitializer), once it is loaded nothing more is done.
/// </summary>
internal class SharedCylenoSentryInitializer : ICylenoSentryInitializer
{
    private readonly IOptions<CommonFoldersConfig> _folders;
    private readonly ILogger<SharedCylenoSentryInitializer> _logger;

    public SharedCylenoSentryInitializer(IOptions<CommonFoldersConfig> folders, ILogger<SharedCylenoSentryInitializer> logger)
    {
        _folders = folders;
        _logger = logger;
    }

    public void Initialize()
    {
        if (!CylenoSentryInitializer.IsLoaded)
        {
            CylenoSentryInitializer.TryLoadSharedCylenoSentry(_folders.Value.SharedCylenoSentry?.ToString(), _logger);
        }
    }
}
