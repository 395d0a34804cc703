/*
 * Adapts the deployment server transport to the bundle files provider interface. Each file a
 * bundle consumer requests by path is fetched by downloading it from the server as a stream.
 */
using System.IO;
using System.Threading.Tasks;
using MelneRio.Agent.Deployment.Distribution.Interfaces;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Updater;

internal class BundleFilesProviderAdapter : IBundleFilesProvider
{
    private readonly IDeploymentServerTransport _bundleFileTransport;

    public BundleFilesProviderAdapter(IDeploymentServerTransport bundleFileTransport)
    {
        _bundleFileTransport = bundleFileTransport;
    }
    
    public Task<Stream> GetFile(string path)
    {
        return _bundleFileTransport.DownloadFile(path);
    }
}
