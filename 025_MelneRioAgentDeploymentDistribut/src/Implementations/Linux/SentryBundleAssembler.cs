/*
 * Zips the sentry bundle by building the sentry bundle spec from the configured files directory
 * and handing it to CylenoUpdaterBundleWriter with file-system providers, writing the result to
 * the output path.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Distribution.Models;

namespace MelneRio.Agent.Deployment.Distribution.Implementations.Linux;

public class SentryBundleAssembler
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly string _sentryFilesDirectory;

    public SentryBundleAssembler(string sentryFilesDirectory, ILoggerFactory loggerFactory)
    {
        _sentryFilesDirectory = sentryFilesDirectory;
        _loggerFactory = loggerFactory;
    }

    public async Task AssembleAsync(string outputFile, CancellationToken cancellationToken)
    {
        var bundleSpec = CylenoUpdaterBundleSpec.CreateSentryBundle(_sentryFilesDirectory, false);
        
        var writer = new CylenoUpdaterBundleWriter(
            new BundleFilesProviderFactory(),
            _loggerFactory.CreateLogger<CylenoUpdaterBundleWriter>());

        // File.Create truncates an existing file.
        await using var output = File.Create(outputFile);
        // The empty array means no generated text files, so the zip holds only the spec's
        // manifests and package files.
        await writer.Write(bundleSpec, output, [], cancellationToken);
    }
}
