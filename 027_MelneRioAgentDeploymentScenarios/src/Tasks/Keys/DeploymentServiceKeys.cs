/*
 * A singleton key set naming the store entries used to deploy a service: files, target directory,
 * executable paths, the downloaded file, and signature check inputs and results.
 */
using System.ComponentModel;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

[EditorBrowsable(EditorBrowsableState.Never)]
internal class DeploymentServiceKeys : KeySet
{
    /// <summary>
    /// The private constructor makes this the only instance; every key starts with
    /// "DeploymentServiceKeys.", e.g. "DeploymentServiceKeys.FilesKey".
    /// </summary>
    internal static readonly DeploymentServiceKeys Instance = new();

    private DeploymentServiceKeys() :
        base(nameof(DeploymentServiceKeys))
    {
    }

    internal string ServiceNameKey => GetKey(nameof(ServiceNameKey));

    internal string FilesKey => GetKey(nameof(FilesKey));

    internal string TargetDirectoryKey => GetKey(nameof(TargetDirectoryKey));

    internal string ExecutableKey => GetKey(nameof(ExecutableKey));

    internal string ExecutableLocalPathKey => GetKey(nameof(ExecutableLocalPathKey));

    internal string CurrentFileKey => GetKey(nameof(CurrentFileKey));

    internal string LocalPathToDownloadedFileKey => GetKey(nameof(LocalPathToDownloadedFileKey));

    /// <summary>
    /// Like every member here, this returns only the key name; the value type stored under it is
    /// set by the tasks that read and write it.
    /// </summary>
    internal string TrustedThumbprintsKey => GetKey(nameof(TrustedThumbprintsKey));

    internal string RevocationOfflineKey => GetKey(nameof(RevocationOfflineKey));

    internal string SignatureCheckResultKey => GetKey(nameof(SignatureCheckResultKey));

    internal string SignatureCheckFailedErrorKey => GetKey(nameof(SignatureCheckFailedErrorKey));

    internal string IsExecutableFileResultKey => GetKey(nameof(IsExecutableFileResultKey));
}
