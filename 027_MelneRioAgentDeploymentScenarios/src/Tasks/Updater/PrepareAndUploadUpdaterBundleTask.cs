/*
 * Builds an updater bundle archive and uploads it to the updater service, then stores the returned
 * package id in the task store. DoStartAsync reads the bundle spec and setup config from the store
 * and calls Upload up to three times, stopping early when the service answers 400 or 403. Each
 * Upload creates a fresh anonymous pipe: one task writes the zip archive into the write end while
 * another streams the read end to the updater, so archive creation and upload run concurrently.
 * Where bundle files come from is decided by the overridable GetBundleFilesProviderFactory.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Distribution.Implementations.Linux;
using MelneRio.Agent.Deployment.Distribution.Interfaces;
using MelneRio.Agent.Deployment.Distribution.Models;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources.CylenoUpdater;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using MelneRio.Agent.Deployment.Updater;
using MelneRio.Agent.Deployment.Updater.Exceptions;
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Updater;

[EditorBrowsable(EditorBrowsableState.Never)]
internal class PrepareAndUploadUpdaterBundleTask : UpdaterClientTaskBase
{
    /// <summary>
    /// Counts retries after the first try, so the loop makes at most MaxUploadRetries + 1 = 3
    /// upload attempts.
    /// </summary>
    private const int MaxUploadRetries = 2;
    /// <summary>
    /// These status codes end the task at once, without using up the remaining attempts.
    /// </summary>
    private static readonly int[] NonRetriableStatusCodes = [400, 403];

    private readonly string _setupConfigKey;

    private readonly string _bundleSpecKey;

    private readonly string _packageIdKey;

    private readonly ILogger _logger;

    public PrepareAndUploadUpdaterBundleTask(Guid guid,
                                             IContextAccessor ctxAccessor,
                                             string identityServiceUrlKey,
                                             string identityServiceCertificateThumbprintKey,
                                             string updaterServiceUrlKey,
                                             string updaterServiceCertificateThumbprintKey,
                                             string userNameKey,
                                             string passwordKey,
                                             string setupConfigKey,
                                             string bundleSpecKey,
                                             string packageIdKey,
                                             ILogger logger)
        : base(guid, ctxAccessor, identityServiceUrlKey, identityServiceCertificateThumbprintKey, updaterServiceUrlKey, updaterServiceCertificateThumbprintKey, userNameKey, passwordKey)
    {
        _logger = logger;
        _setupConfigKey = setupConfigKey;
        _bundleSpecKey = bundleSpecKey;
        _packageIdKey = packageIdKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        // Both store reads happen once, before the loop, so every attempt uses the same spec and
        // config text.
        var bundleSpec = store.GetAs<CylenoUpdaterBundleSpec>(_bundleSpecKey);
        var additionalBundleFiles = GetAdditionalBundleFiles(store);

        var uploadAttempts = MaxUploadRetries + 1;

        while (uploadAttempts > 0)
        {
            try
            {
                // Each attempt builds a new pipe and archive, because the pipe from a failed
                // attempt has already been read from and disposed.
                var packageId = await Upload(bundleSpec, additionalBundleFiles, store, ctx, cancellationToken);
                store.Set(_packageIdKey, packageId.ToString());
                break;
            }
            catch (Exception e)
            {
                _logger.LogError("Failed to upload the bundle. {Error}", e.Message);

                // Task.WaitAll in Upload wraps task failures in an AggregateException, so the API
                // exception is looked for both directly and among the inner exceptions; the first
                // matching inner one decides.
                var exception = e as CylenoUpdaterApiException ??
                                (e as AggregateException)?.InnerExceptions.FirstOrDefault(e => e is CylenoUpdaterApiException) as CylenoUpdaterApiException;

                if (exception is not null && NonRetriableStatusCodes.Contains(exception.StatusCode))
                {
                    _logger.LogWarning("Cyleno Updater REST API returned non-retriable status code: {Status}", exception.StatusCode);
                    // A bare throw rethrows the caught exception as is, which may be the
                    // AggregateException rather than the unwrapped API exception.
                    throw;
                }

                // Trace: there are 3 attempts; failures leave 2, then 1, and the third failure
                // reaches 0 and rethrows. Any exception other than a non-retriable API error
                // counts as a retriable failure.
                --uploadAttempts;
                _logger.LogError("There are {Retries} upload attempts left", uploadAttempts);

                if (uploadAttempts == 0)
                    throw;
            }
        }
    }

    private DynamicBundleTextFile[] GetAdditionalBundleFiles(ITaskSharedStore store)
    {
        var configFileContent = store.GetAs<string>(_setupConfigKey);

        // The setup config text becomes an extra file named agent_setup.json inside the archive.
        return [new DynamicBundleTextFile("agent_setup.json", configFileContent)];
    }

    private async Task<Guid> Upload(CylenoUpdaterBundleSpec bundleSpec, DynamicBundleTextFile[] additionalFiles, ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        // An anonymous pipe server stream writes by default and its client end reads, so the
        // archive writer fills server while the upload reads client; both ends are disposed when
        // Upload returns or throws.
        await using var server = new AnonymousPipeServerStream();
        await using var client = new AnonymousPipeClientStream(server.GetClientHandleAsString());

        // Client-level retry is off here; retries come only from the loop in DoStartAsync.
        var updaterClient = await GetUpdaterClient(store, ctx, withRetry: false, cancellationToken);

        var uploadToUpdaterTask = UploadArchiveToUpdater(updaterClient, client, bundleSpec.PackageName, cancellationToken);
        var createArchiveTask = AddPackageFilesToArchive(ctx, bundleSpec, additionalFiles, server, cancellationToken);

        // Both tasks are created before waiting, so writer and reader progress together through
        // the pipe's bounded buffer; WaitAll blocks the calling thread and throws an
        // AggregateException if either task faults.
        Task.WaitAll([uploadToUpdaterTask, createArchiveTask], cancellationToken);

        // The upload task has already completed at this point, so this await only unwraps its
        // package id.
        return await uploadToUpdaterTask;
    }

    private async Task AddPackageFilesToArchive(ITaskContext ctx, CylenoUpdaterBundleSpec bundleSpec, DynamicBundleTextFile[] additionalFiles, Stream outputStream, CancellationToken cancellationToken)
    {
        // The factory comes from the virtual method, which lets the server subclass supply its own
        // file sources.
        var writer = new CylenoUpdaterBundleWriter(GetBundleFilesProviderFactory(ctx), _logger);
        await writer.Write(bundleSpec, outputStream, additionalFiles, cancellationToken);
    }

    private async Task<Guid> UploadArchiveToUpdater(ICylenoUpdaterClient updaterClient, Stream dataStream, string packageName, CancellationToken cancellationToken)
    {
        _logger.LogTrace("Uploading the bundle to the updater...");

        try
        {
            // The content type is fixed to application/zip to match the archive the writer
            // produces.
            var packageId = await updaterClient.UploadBundleAsync(dataStream, packageName, "application/zip", cancellationToken);
            _logger.LogTrace("The bundle has been uploaded. Package Id: {PackageId}", packageId);

            return packageId;
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to upload the bundle: {Error}", e.Message);
            // Close the reading end so the archive writer stops instead of blocking on a full pipe.
            dataStream.Dispose();
            throw;
        }
    }

    /// <summary>
    /// The default factory reads files through the deployment server transport;
    /// PrepareAndUploadUpdaterBundleTaskServer overrides this method.
    /// </summary>
    protected virtual IBundleFilesProviderFactory GetBundleFilesProviderFactory(ITaskContext ctx)
    {
        return new BundleFilesProviderFactory(ctx);
    }

    #region Nested type: BundleFilesProviderFactory

    /// <summary>
    /// Both providers wrap the deployment server transport, looked up from the context on each
    /// call.
    /// </summary>
    private class BundleFilesProviderFactory : IBundleFilesProviderFactory
    {
        private readonly ITaskContext _context;

        public BundleFilesProviderFactory(ITaskContext context)
        {
            _context = context;
        }

        public IBundleFilesProvider GetManifestFilesProvider()
        {
            var transport = _context.GetDeploymentTransport<IDeploymentServerTransport>();
            return new BundleFilesProviderAdapter(transport);
        }

        public IBundleFilesProvider GetBundleFilesProvider(CylenoSentryManifest[] manifests)
        {
            var transport = _context.GetDeploymentTransport<IDeploymentServerTransport>();
            return new BundleFilesProviderAdapter(transport);
        }
    }

    #endregion
}
