/*
 * Registers a shared-resource handler with the handler provider first and then with the request
 * pool manager, so both use the same handler.
 */
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation.Core.ResourcePool;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Extensions
{
    internal static class SharedResourceHandlerExtensions
    {
        public static void Register<T>(this ISharedResourceHandler<T> handler, SharedResourceHandlerProvider handlerProvider, RequestPoolManager requestPool)
            where T : ISharedResource
        {
            handlerProvider.Register(handler);
            requestPool.Register(handler);
        }
    }
}
