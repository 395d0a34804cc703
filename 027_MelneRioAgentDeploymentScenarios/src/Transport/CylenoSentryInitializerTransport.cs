/*
 * Exposes the sentry initializer through the deployment transport interface. Initialize forwards
 * straight to the wrapped initializer, and Dispose holds nothing to release, so it returns an
 * already-completed task whatever taskCompleted is.
 */
using System.Threading.Tasks;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

internal class CylenoSentryInitializerTransport : ICylenoSentryInitializerTransport
{
    private readonly ICylenoSentryInitializer _initializer;

    public CylenoSentryInitializerTransport(ICylenoSentryInitializer initializer)
    {
        _initializer = initializer;
    }

    public void Initialize()
    {
        _initializer.Initialize();
    }

    public Task Dispose(bool taskCompleted)
    {
        return Task.CompletedTask;
    }
}
