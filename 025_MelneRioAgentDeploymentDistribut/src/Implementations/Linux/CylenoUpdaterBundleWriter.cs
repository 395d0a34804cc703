/*
 * Packs an updater bundle into a zip written to a caller's stream. Write first reads each manifest
 * named by the spec, keeping its text and also storing it in the archive. The collected manifests
 * then select the provider used to open the package files, which are copied in next, and
 * caller-supplied text files are added last. ZipArchiveStreamer wraps a create-mode ZipArchive so
 * each entry is written and closed in turn. The archive is only finished when it is disposed at
 * the end of Write.
 */
using System.IO.Compression;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Distribution.Interfaces;
using MelneRio.Agent.Deployment.Distribution.Models;
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Deployment.Distribution.Implementations.Linux;

public record DynamicBundleTextFile(string Name, string Content);

public class CylenoUpdaterBundleWriter
{
    private readonly ILogger _logger;
    private readonly IBundleFilesProviderFactory _bundleFilesProviderFactory;

    public CylenoUpdaterBundleWriter(IBundleFilesProviderFactory bundleFilesProviderFactory, ILogger logger)
    {
        _logger = logger;
        _bundleFilesProviderFactory = bundleFilesProviderFactory;
    }

    public async Task Write(CylenoUpdaterBundleSpec bundleSpec, Stream outputStream, DynamicBundleTextFile[] dynamicFiles, CancellationToken cancellationToken)
    {
        _logger.LogTrace("Adding files to the bundle archive...");
        // Disposal at the end of Write writes the zip's central directory, and the ZipArchive also
        // owns outputStream and closes it.
        await using var archive = new ZipArchiveStreamer(outputStream, _logger);

        var manifests = new List<CylenoSentryManifest>();

        var filesProvider = _bundleFilesProviderFactory.GetManifestFilesProvider();

        foreach (var manifestFile in bundleSpec.ManifestFiles)
        {
            await using var file = await filesProvider.GetFile(manifestFile.SourceFileName);

            using var reader = new StreamReader(file);

            var manifestText = await reader.ReadToEndAsync(cancellationToken);
            manifests.Add(new CylenoSentryManifest(manifestFile.TargetFileName, manifestText));

            await archive.AddTextFileAsync(manifestFile.TargetFileName, manifestText);

            cancellationToken.ThrowIfCancellationRequested();
        }

        // Every manifest must be read before this point because the secure provider is built from
        // them; when the spec's check flag is set, the manifest provider is reused instead.
        var secureFilesProvider = bundleSpec.DisablePackageFilesSignatureCheck
            ? filesProvider
            : _bundleFilesProviderFactory.GetBundleFilesProvider(manifests.ToArray());

        foreach (var packageFile in bundleSpec.PackageFiles)
        {
            var fileName = packageFile.TargetFileName;
                
            await using var file = await secureFilesProvider.GetFile(packageFile.SourceFileName);
                
            await archive.AddFileAsync(fileName, file, cancellationToken);

            // Cancellation is checked after each file, so a cancelled run still closes the partial
            // archive through disposal.
            cancellationToken.ThrowIfCancellationRequested();
        }

        foreach (var dynamicFile in dynamicFiles)
        {
            await archive.AddTextFileAsync(dynamicFile.Name, dynamicFile.Content);
        }

        _logger.LogTrace("All files have been added to the bundle archive");
    }
}

class ZipArchiveStreamer : IAsyncDisposable
{
    private readonly ZipArchive _zip;
    private readonly ILogger _logger;

    public ZipArchiveStreamer(Stream outputStream, ILogger logger)
    {
        _logger = logger;
        _zip = new ZipArchive(outputStream, ZipArchiveMode.Create);
    }

    public ValueTask DisposeAsync()
    {
        _zip.Dispose();
        return ValueTask.CompletedTask;
    }

    public async ValueTask AddTextFileAsync(string fileName, string text)
    {
        await using var zipStream = _zip.CreateEntry(fileName, CompressionLevel.Optimal).Open();

        // Declared after the entry stream so it is disposed first, which flushes the text into the
        // entry before the entry closes.
        await using var textWriter = new StreamWriter(zipStream);

        await textWriter.WriteAsync(text);
            
        _logger.LogTrace("Added text file {FileName} to the archive", fileName);
    }

    public async ValueTask AddFileAsync(string fileName, Stream fileStream, CancellationToken cancellationToken)
    {
        await using (var zipStream = _zip.CreateEntry(fileName, CompressionLevel.Optimal).Open())
        {
            await fileStream.CopyToAsync(zipStream, cancellationToken);
        }
            
        _logger.LogTrace("Added binary file {FileName} to the archive", fileName);
    }
}
