/*
 * Store key names for a remote agent MSI: the original and injected package paths, the manifest
 * path, local paths of the uploaded copies and signature check results.
 * WindowsAgentRemoteInstallationKeys creates it with its Prefix, combined with this class name
 * through KeySet.GetKey.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

internal class RemoteAgentMsiKeys : KeySet
{
   internal RemoteAgentMsiKeys(string prefix) : base(KeySet.GetKey(prefix, nameof(RemoteAgentMsiKeys)))
   {
   }

   public string PathToOriginalAgentMsiPackageKey => GetKey(nameof(PathToOriginalAgentMsiPackageKey));
   public string PathToInjectedAgentMsiPackageKey => GetKey(nameof(PathToInjectedAgentMsiPackageKey));
   public string PathToAgentMsiManifestFileKey => GetKey(nameof(PathToAgentMsiManifestFileKey));

   public string UploadedMsiLocalPathKey => GetKey(nameof(UploadedMsiLocalPathKey));
   public string UploadedMsiManifestLocalPathKey => GetKey(nameof(UploadedMsiManifestLocalPathKey));
   /// <summary>
   /// Local and remote signature results use separate keys, so recording one does not overwrite the
   /// other in the store.
   /// </summary>
   public string LocalSignatureCheckResult => GetKey(nameof(LocalSignatureCheckResult));
   public string RemoteSignatureCheckResult => GetKey(nameof(RemoteSignatureCheckResult));
   public string SignatureCheckFailedError => GetKey(nameof(SignatureCheckFailedError));

   public string FailedToRemoveInjectedMsiFileError => GetKey(nameof(FailedToRemoveInjectedMsiFileError));
}
