/*
 * Extension methods that register an updater connection factory with the shared-resource handler
 * provider and the request pool. The server and agent variants differ only in the factory. The
 * server uses the remote factory, which needs credentials and thumbprints, and the agent uses the
 * local one. Each variant wraps its factory in a SharedAccessHandler with the handler repository
 * and an adapted logger before registering it.
 */
using Cyleno.Deployment.Implementation.Core.ResourcePool.SharedAccessHandler;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources.CylenoUpdater;
using Cyleno.Deployment.Implementation.Core.ResourcePool;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Interface;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Security.IdentityService.Interfaces;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources
{
    internal static class ShareResourceHandlersRegistrar
    {
        public static void RegisterCylenoUpdaterHandlersForServer(this SharedResourceHandlerProvider handlerProvider, RequestPoolManager requestPool,
            IResourceHandlerRepository handlerRepository, IHttpClientProvider httpClientProvider, IIdentityServiceClientFactory idsClientFactory, ILogger logger)
        {
            // The adapter lets the Microsoft ILogger serve as the logger for the
            // SharedAccessHandler.
            var loggerAdapter = new DeploymentLoggerAdapter(logger);
            // Parameters reaching this handler must carry a user name, a password and both
            // thumbprints, or creating the client throws.
            var cylenoUpdaterFactory = new RemoteUpdaterRestConnectionFactory(httpClientProvider, idsClientFactory);
            SharedResourceHandlerExtensions.Register<UpdaterRestClientResource>(new SharedAccessHandler<UpdaterRestClientResource>(cylenoUpdaterFactory, handlerRepository, loggerAdapter), handlerProvider, requestPool);
        }

        public static void RegisterCylenoUpdaterHandlersForAgent(this SharedResourceHandlerProvider handlerProvider, RequestPoolManager requestPool,
            IResourceHandlerRepository handlerRepository, IHttpClientProvider httpClientProvider, IIdentityServiceClientFactory idsClientFactory, ILogger logger)
        {
            var loggerAdapter = new DeploymentLoggerAdapter(logger);
            // The local factory authenticates through the local identity service and uses the
            // shared local certificate validator. Parameters reaching this handler therefore need
            // no credentials or thumbprints.
            var cylenoUpdaterFactory = new LocalUpdaterRestConnectionFactory(httpClientProvider, idsClientFactory);
            SharedResourceHandlerExtensions.Register<UpdaterRestClientResource>(new SharedAccessHandler<UpdaterRestClientResource>(cylenoUpdaterFactory, handlerRepository, loggerAdapter), handlerProvider, requestPool);
        }
    }
}
