using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Deployment.Updater.Models;
using MelneRio.Agent.Http.Models;

namespace MelneRio.Agent.Deployment.Updater;

/// <summary>
/// The updater REST API as the agent uses it (CylenoUpdaterClientBuilder builds it).
/// </summary>
public interface ICylenoUpdaterClient : IDisposable
{
    Task<AuthorizationToken> LoginWithStsTokenAsync(String stsToken, CancellationToken cancellationToken);

    Task<AuthorizationToken> RefreshToken(String refreshToken, CancellationToken cancellationToken);

    /// <summary>
    /// The returned Guid identifies the uploaded bundle and is the packageId that
    /// InstallBundleAsync takes.
    /// </summary>
    Task<Guid> UploadBundleAsync(Stream packageStream, String fileName, String contentType, CancellationToken cancellationToken);

    Task<Guid> InstallBundleAsync(Guid packageId, Boolean rebootRequired, CancellationToken cancellationToken);

    Task<List<SessionLogRecord>> GetSessionLogs(Guid sessionId, CancellationToken cancellationToken);

    Task<SessionInfo> GetSessionResult(Guid sessionId, CancellationToken cancellationToken);

    Task CollectInstalledPackages(CancellationToken ct);

    Task<List<InstalledPackageInfo>> GetInstalledPackages(String packageName, CancellationToken ct);

    /// <summary>
    /// Several packages are passed in one call, and one Guid is returned for the whole call.
    /// </summary>
    Task<Guid> UninstallPackages(IReadOnlyCollection<Guid> packageIds, Boolean rebootIfRequired, IDictionary<String, String> additionalParameters, CancellationToken ct);
}
