/*
 * Looks up a one-time initialization file of a fixed name in a working directory and reads it into
 * a typed config. Subclasses choose the reader for a found path through GetConfigReader. A missing
 * file is logged and gives a null result, not an error. A found file is parsed, and the result is
 * wrapped in a holder that deletes the file when the holder is disposed.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Service.Configuration.Init;

internal abstract class AbstractAgentInitialConfigProviderFromFile<TConfig> : IAgentInitialConfigProvider<TConfig>
{
    private readonly ILogger _logger;
    private readonly string _workingDirectory;
    private readonly string _fileName;

    /// <summary>
    /// Called only after the file has been found to exist, with the combined full path.
    /// </summary>
    protected abstract InitializationConfigFileReader<TConfig> GetConfigReader(string fullPath);

    protected AbstractAgentInitialConfigProviderFromFile(string workingDirectory, string fileName, ILogger logger)
    {
        _workingDirectory = workingDirectory;
        _fileName = fileName;
        _logger = logger;
    }

    public async Task<InitialAgentConfigFileHolder<TConfig>?> FindInitializationConfigAsync(CancellationToken cancellationToken)
    {
        // Presence is checked once here. If the file disappears before the read, the reader's
        // error surfaces to the caller.
        if (TryFindConfigFile(_fileName, out var fullPath))
        {
            var config = await GetConfigReader(fullPath).GetConfigAsync(cancellationToken);

            // The caller owns the holder, and disposing it removes the file at fullPath.
            return new InitialAgentConfigFileHolder<TConfig>(fullPath, config, _logger);
        }

        return null;
    }

    private bool TryFindConfigFile(string fileName, [NotNullWhen(true)] out string? fullPath)
    {
        // For example, directory "C:\app" with "agent_setup.json" checks
        // "C:\app\agent_setup.json".
        var path = Path.Combine(_workingDirectory, fileName);
        if (File.Exists(path))
        {
            _logger.LogInformation($"Found file {path}");
            fullPath = path;
            return true;
        }

        _logger.LogInformation($"File {path} was not found");
        fullPath = null;
        return false;
    }
}
