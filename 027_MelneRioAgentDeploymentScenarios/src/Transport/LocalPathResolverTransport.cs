/*
 * Offers an IPathResolver as a path-resolver transport by forwarding both absolute and relative
 * resolution to the wrapped resolver. Because it also implements IPathResolver, it can be passed
 * wherever a resolver is expected. It holds no resources, so Dispose completes at once.
 */
using System.Net.Http;
using System.Threading.Tasks;
using MelneRio.Agent.Deployment.Common.Builder.DeployTasks.Common.GetFile;
using Cyleno.Deployment.Implementation.TaskLog;
using MelneRio.Agent.Interface;
using Cyleno.Deployment.Abstract;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Common;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    internal class LocalPathResolverTransport : IPathResolverTransport, IPathResolver
    {
        private readonly IPathResolver _pathResolver;

        public LocalPathResolverTransport(IPathResolver pathResolver)
        {
            _pathResolver = pathResolver;
        }

        public Task Dispose(bool taskCompleted)
        {
            return Task.CompletedTask;
        }

        public string GetAbsolute(params string[] pathParts) => _pathResolver.GetAbsolute(pathParts);
        
        public string GetRelative(params string[] pathParts) => _pathResolver.GetRelative(pathParts);
    }
}
