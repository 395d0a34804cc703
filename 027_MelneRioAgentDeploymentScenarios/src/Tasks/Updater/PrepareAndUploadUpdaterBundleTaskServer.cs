/*
 * A variant of the bundle upload task that changes only where bundle files come from. It reuses
 * the base class's whole upload and retry flow and overrides just GetBundleFilesProviderFactory.
 * Manifest files are still read through the deployment server transport. Bundle files, however, go
 * through a local file transport that checks CylenoSentry signatures against the manifests it
 * receives and combines the sentry initializer, deployment server and path resolver transports.
 */
using System;
using Microsoft.Extensions.Logging;
using System.ComponentModel;
using System.Linq;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Distribution.Interfaces;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Updater
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class PrepareAndUploadUpdaterBundleTaskServer : PrepareAndUploadUpdaterBundleTask
    {
        /// <summary>
        /// Kept here because the base class's logger field is private; the same logger instance
        /// goes to both.
        /// </summary>
        private readonly ILogger _logger;

        public PrepareAndUploadUpdaterBundleTaskServer(Guid guid,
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
            : base(guid, ctxAccessor, identityServiceUrlKey, identityServiceCertificateThumbprintKey, updaterServiceUrlKey, updaterServiceCertificateThumbprintKey, userNameKey, passwordKey, setupConfigKey, bundleSpecKey, packageIdKey, logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// The base class calls this each time it writes an archive, so every upload attempt gets a
        /// new factory.
        /// </summary>
        protected override IBundleFilesProviderFactory GetBundleFilesProviderFactory(ITaskContext ctx)
        {
            return new BundleFilesProviderFactoryServer(ctx, _logger);
        }

        #region BundleFilesProviderFactoryServer

        private class BundleFilesProviderFactoryServer : IBundleFilesProviderFactory
        {
            private readonly ITaskContext _context;

            private readonly ILogger _logger;

            public BundleFilesProviderFactoryServer(ITaskContext context, ILogger logger)
            {
                _context = context;
                _logger = logger;
            }

            /// <summary>
            /// Same as the base factory: manifest files come straight from the deployment server
            /// transport.
            /// </summary>
            public IBundleFilesProvider GetManifestFilesProvider()
            {
                var transport = GetDeploymentServerTransport(_context);
                return new BundleFilesProviderAdapter(transport);
            }

            public IBundleFilesProvider GetBundleFilesProvider(CylenoSentryManifest[] manifests)
            {
                // All three transports are fetched from the context on each call; the factory
                // caches none of them.
                var deploymentServerTransport = GetDeploymentServerTransport(_context);
                var cylenoSentryInitializerTransport = _context.GetDeploymentTransport<ICylenoSentryInitializerTransport>();
                var pathResolverTransport = _context.GetDeploymentTransport<IPathResolverTransport>();

                // The manifests are copied with ToArray, so later changes to the caller's array do
                // not reach the local transport.
                var localTransport = new LocalFileServerTransportWithCylenoSentrySignatureCheck(cylenoSentryInitializerTransport,
                                                                                               deploymentServerTransport,
                                                                                               pathResolverTransport,
                                                                                               manifests.ToArray(),
                                                                                               _logger);

                var provider = new BundleFilesProviderAdapter(localTransport);

                return provider;
            }

            private IDeploymentServerTransport GetDeploymentServerTransport(ITaskContext ctx)
            {
                return ctx.GetDeploymentTransport<IDeploymentServerTransport>();
            }
        }

        #endregion
    }
}
