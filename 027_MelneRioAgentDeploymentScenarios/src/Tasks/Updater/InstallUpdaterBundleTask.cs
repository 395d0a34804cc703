/*
 * Starts installing an updater bundle. It reads the package identifier from the shared task store,
 * gets an updater client through the base class, asks that client to install the bundle, and
 * writes the returned session identifier back to the store. The store key names are supplied at
 * construction, so a later task configured with the same session key can pick up the identifier.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Updater;

internal class InstallUpdaterBundleTask : UpdaterClientTaskBase
{
    private readonly string _packageIdKey;
    private readonly string _sessionIdKey;

    public InstallUpdaterBundleTask(
        Guid guid,
        IContextAccessor ctxAccessor,
        string identityServiceUrlKey,
        string identityServiceCertificateThumbprintKey,
        string updaterServiceUrlKey,
        string updaterServiceCertificateThumbprintKey,
        string userNameKey,
        string passwordKey,
        string packageIdKey,
        string sessionIdKey)
        : base(guid, ctxAccessor, identityServiceUrlKey, identityServiceCertificateThumbprintKey, 
            updaterServiceUrlKey, updaterServiceCertificateThumbprintKey, userNameKey, passwordKey)
    {
        _packageIdKey = packageIdKey;
        _sessionIdKey = sessionIdKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        // Guid.Parse throws if the stored value is missing or is not a GUID, so the package id
        // must be stored as a GUID string before this task runs.
        var packageId = Guid.Parse(store.GetAs<string>(_packageIdKey));

        var client = await GetUpdaterClient(store, ctx, true, cancellationToken);
        var sessionId = await client.InstallBundleAsync(packageId, false, cancellationToken);
        
        // Stored as a string because PollUpdaterSessionTask reads it back with Guid.Parse.
        store.Set(_sessionIdKey, sessionId.ToString());
    }
}
