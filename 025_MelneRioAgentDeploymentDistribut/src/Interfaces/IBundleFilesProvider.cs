/*
 * Abstracts how bundle files are opened, with a factory choosing a provider before and after the
 * manifests are known.
 */
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Deployment.Distribution.Interfaces;

public interface IBundleFilesProvider
{
    Task<Stream> GetFile(string path);
}

public interface IBundleFilesProviderFactory
{
    IBundleFilesProvider GetManifestFilesProvider();
    IBundleFilesProvider GetBundleFilesProvider(CylenoSentryManifest[] manifests);
}
