/*
 * Reads a whole file as text and hands it to a subclass-specific deserializer. Read and parse
 * failures are logged with the file name and then rethrown unchanged.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Service.Configuration.Init;

internal abstract class InitializationConfigFileReader<TConfig>
{
    private readonly ILogger _logger;
    private readonly string _fileName;

    protected abstract Task<TConfig> DeserializeFileContent(string fileContent, CancellationToken cancellationToken);

    protected InitializationConfigFileReader(string fileName, ILogger logger)
    {
        _logger = logger;
        _fileName = fileName;
    }

    public async Task<TConfig> GetConfigAsync(CancellationToken cancellationToken)
    {
        try
        {
            // The file is read in full before parsing, so the deserializer always receives the
            // complete content.
            var fileContent = await ReadFileAsync(_fileName, cancellationToken);
            var config = await DeserializeFileContent(fileContent, cancellationToken);

            return config;
        }
        catch (System.Exception e)
        {
            _logger.LogError(e, $"Failed to deserialize config parameters from file {_fileName}. {e.Message}");
            // A bare throw keeps the original exception and stack trace after logging.
            throw;
        }
    }


    private async Task<string> ReadFileAsync(string fileName, CancellationToken cancellationToken)
    {
        return await File.ReadAllTextAsync(fileName, cancellationToken);
    }
}
