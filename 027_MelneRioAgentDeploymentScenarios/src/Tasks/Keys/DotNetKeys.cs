/*
 * Groups the store key names for installing .NET components: one flat key for the required
 * component list, an exit-code key set, and one installation key set per runtime. The two runtime
 * sets share one class and differ only in their second prefix segment, so each property yields a
 * distinct key per runtime. As static readonly fields, they are initialized once, in textual
 * order, when the class is first used.
 */
using System.ComponentModel;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

[EditorBrowsable(EditorBrowsableState.Never)]
internal static class DotNetKeys
{
    /// <summary>
    /// A plain concatenation with no KeySet: "DotNetKeys.RequiredDotNetComponentsKey".
    /// </summary>
    internal static readonly string RequiredDotNetComponentsKey = nameof(DotNetKeys) + "." + nameof(RequiredDotNetComponentsKey);
    /// <summary>
    /// The prefix becomes "DotNetKeys.ExitCodeKeys", so Success is
    /// "DotNetKeys.ExitCodeKeys.Success".
    /// </summary>
    internal static readonly ExitCodeKeys ExitCodeKeys = new(nameof(DotNetKeys));
    /// <summary>
    /// The prefixes join to "DotNetKeys.DotNetCoreRuntimeKeys", so MinimalVersion here is
    /// "DotNetKeys.DotNetCoreRuntimeKeys.MinimalVersion", while the ASP.NET Core set gives
    /// "DotNetKeys.AspNetCoreRuntimeKeys.MinimalVersion".
    /// </summary>
    internal static readonly DotNetComponentInstallationKeySet DotNetCoreRuntimeKeys = new(nameof(DotNetKeys), nameof(DotNetCoreRuntimeKeys));
    internal static readonly DotNetComponentInstallationKeySet AspNetCoreRuntimeKeys = new(nameof(DotNetKeys), nameof(AspNetCoreRuntimeKeys));

    /// <summary>
    /// Property names carry no Key suffix; each returns the joined prefix followed by its own name.
    /// </summary>
    internal class DotNetComponentInstallationKeySet : KeySet
    {
        internal DotNetComponentInstallationKeySet(params string[] prefixes)
            : base(prefixes)
        {
        }

        public string ComponentName => GetKey(nameof(ComponentName));

        public string MinimalVersion => GetKey(nameof(MinimalVersion));

        public string InstalledVersion => GetKey(nameof(InstalledVersion));

        public string InstalledVersionEvaluationExpr => GetKey(nameof(InstalledVersionEvaluationExpr));

        public string InstalledVersionEvaluationExprResult => GetKey(nameof(InstalledVersionEvaluationExprResult));

        public string InstallationAttemptedFlag => GetKey(nameof(InstallationAttemptedFlag));

        public string InstallationFailedError => GetKey(nameof(InstallationFailedError));

        public string InstallerArguments => GetKey(nameof(InstallerArguments));

        public string LocalPathToInstaller => GetKey(nameof(LocalPathToInstaller));

        public string TargetDirectory => GetKey(nameof(TargetDirectory));

        public string RemotePathToInstaller => GetKey(nameof(RemotePathToInstaller));

        public string TrustedThumbprints => GetKey(nameof(TrustedThumbprints));

        public string RevocationOffline => GetKey(nameof(RevocationOffline));

        public string LocalSignatureCheckResult => GetKey(nameof(LocalSignatureCheckResult));

        public string RemoteSignatureCheckResult => GetKey(nameof(RemoteSignatureCheckResult));

        public string SignatureCheckFailedError => GetKey(nameof(SignatureCheckFailedError));

        public string InstallationStartEvent => GetKey(nameof(InstallationStartEvent));

        public string InstallerExitCode => GetKey(nameof(InstallerExitCode));

        public string InstallationCompletedEvent => GetKey(nameof(InstallationCompletedEvent));

        public string InstallationFailedEvent => GetKey(nameof(InstallationFailedEvent));
    }
}
