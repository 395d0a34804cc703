/*
 * Pairs a loaded initialization config with its source file and deletes that file when disposed.
 * Errors during deletion are logged and not rethrown, so disposal itself does not throw.
 */
using System;
using System.IO;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Service.Configuration.Init;

internal class InitialAgentConfigFileHolder<TConfig> : IDisposable
{
    private readonly string _file;
    private readonly ILogger _logger;

    public TConfig Config { get; }

    public InitialAgentConfigFileHolder(string file, TConfig config, ILogger logger)
    {
        _file = file;
        Config = config;
        _logger = logger;
    }

    public void Dispose()
    {
        // A missing or empty path is skipped silently, so disposing twice, or after the file is
        // gone, does nothing.
        if (!string.IsNullOrEmpty(_file) && File.Exists(_file))
        {
            try
            {
                _logger.LogInformation("Removing {File}", _file);
                File.Delete(_file);
                _logger.LogInformation("{File} has been removed", _file);
            }
            catch (Exception ex)
            {
                // Swallows the error after logging, so a locked or read-only file stays behind
                // without stopping the caller.
                _logger.LogError(ex, "Failed to remove {File}. {Error}", _file, ex.Message);
            }
        }
    }
}
