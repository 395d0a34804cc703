/*
 * Uses a retrying client from UpdaterClientTaskBase. The package lookup, the uninstall call and
 * the store write run in that fixed order, so a failure at any step leaves this task's session key
 * unwritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources.CylenoUpdater;
using MelneRio.Agent.Deployment.Updater;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Updater
{
    /// <summary>
    /// Finds the installed package matching "cyleno-analytics*", asks the updater to uninstall
    /// it, and stores the uninstall session id.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class UninstallUpdaterBundleTask : UpdaterClientTaskBase
    {
        private readonly string _packageIdKey;

        private readonly string _sessionIdKey;

        public UninstallUpdaterBundleTask(Guid guid, IContextAccessor ctxAccessor, string identityServiceUrlKey, string identityServiceCertificateThumbprintKey, string updaterServiceUrlKey, string updaterServiceCertificateThumbprintKey, string userNameKey, string passwordKey, string packageIdKey, string sessionIdKey)
            : base(guid, ctxAccessor, identityServiceUrlKey, identityServiceCertificateThumbprintKey, updaterServiceUrlKey, updaterServiceCertificateThumbprintKey, userNameKey, passwordKey)
        {
            _packageIdKey = packageIdKey;
            _sessionIdKey = sessionIdKey;
        }

        protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
        {
            // Passing true enables client-level retry, unlike the upload task, which handles its
            // own retries.
            var client = await GetUpdaterClient(store, ctx, true, cancellationToken);

            // Collection is awaited to completion before the pattern query is issued.
            await client.CollectInstalledPackages(cancellationToken);
            var installedPackages = await client.GetInstalledPackages("cyleno-analytics*", cancellationToken);
            // If several packages match the pattern, only the first is uninstalled; if none match,
            // a plain Exception is thrown.
            var packageInfo = installedPackages.FirstOrDefault() ??
                              throw new("Failed to uninstall the Cyleno ONE agent. The Cyleno Analytics service package was not found.");

            // Only that one package id is sent, together with a fixed false flag and an empty
            // dictionary.
            var uninstallSessionId = await client.UninstallPackages([packageInfo.Id], false, new Dictionary<string, string>(), cancellationToken);

            // The returned session id is stored in its string form.
            store.Set(_sessionIdKey, uninstallSessionId.ToString());
        }
    }
}
