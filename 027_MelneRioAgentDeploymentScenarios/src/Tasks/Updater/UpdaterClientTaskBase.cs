/*
 * Base for tasks that call the updater REST service. Its constructor only keeps store key names.
 * GetUpdaterClient later resolves those keys to values from the task store, packs them with the
 * caller's retry choice into UpdaterRestClientParameters, and asks the context's shared resource
 * provider for a client resource. Derived tasks call it from DoStartAsync or from their helpers.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources.CylenoUpdater;
using MelneRio.Agent.Deployment.Updater;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Updater;

internal abstract class UpdaterClientTaskBase : DeploymentTaskBase
{
    /// <summary>
    /// Every field holds a store key, not a value; _identityServiceUrl also holds the key passed in
    /// as identityServiceUrlKey.
    /// </summary>
    private readonly string _updaterServiceUrlKey;

    private readonly string _updaterCertificateThumbprintKey;

    private readonly string _identityServiceUrl;
    private readonly string _identityServiceCertificateThumbprintKey;

    private readonly string _userNameKey;

    private readonly string _passwordKey;

    public UpdaterClientTaskBase(Guid guid,
                                 IContextAccessor ctxAccessor,
                                 string identityServiceUrlKey,
                                 string identityServiceCertificateThumbprintKey,
                                 string updaterServiceUrlKey,
                                 string updaterCertificateThumbprintKey,
                                 string userNameKey,
                                 string passwordKey)
        : base(guid, ctxAccessor)
    {
        _identityServiceUrl = identityServiceUrlKey;
        _identityServiceCertificateThumbprintKey = identityServiceCertificateThumbprintKey;
        _updaterServiceUrlKey = updaterServiceUrlKey;
        _updaterCertificateThumbprintKey = updaterCertificateThumbprintKey;
        _userNameKey = userNameKey;
        _passwordKey = passwordKey;
    }

    protected async Task<ICylenoUpdaterClient> GetUpdaterClient(ITaskSharedStore store, ITaskContext context, bool withRetry, CancellationToken ct)
    {
        // The two URLs are read with GetAs, while the thumbprints and credentials use
        // GetAsOrDefault, so those four may come back as their default.
        var identityServiceUrl = store.GetAs<string>(_identityServiceUrl);
        var identityServiceCertificateThumbprint = store.GetAsOrDefault<string>(_identityServiceCertificateThumbprintKey);

        var updaterServiceUrl = store.GetAs<string>(_updaterServiceUrlKey);
        var updaterCertificateThumbprint = store.GetAsOrDefault<string>(_updaterCertificateThumbprintKey);

        var userName = store.GetAsOrDefault<string>(_userNameKey);
        var password = store.GetAsOrDefault<string>(_passwordKey);

        var clientParameters = new UpdaterRestClientParameters(updaterServiceUrl, updaterCertificateThumbprint, identityServiceUrl, identityServiceCertificateThumbprint, userName, password, withRetry);

        // The resource is requested with the parameter object and the cancellation token; its
        // Client may still be null.
        var clientResource = await context.SharedResourceProvider.Get<UpdaterRestClientResource>(clientParameters, ct);

        // A null client becomes a plain Exception, so callers never get null back.
        return clientResource.Client ?? throw new("Failed to connect to the Cyleno Updater service");
    }
}
