/*
 * Store key names for downloading and checking a local agent MSI and its manifest. Each property
 * calls GetKey with its own name. The set's prefix is KeySet.GetKey of the caller's prefix and
 * this class name.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

internal class LocalAgentMsiKeys : KeySet
{
   /// <summary>
   /// Internal constructor; WindowsAgentLocalInstallationKeys creates it with its Prefix.
   /// </summary>
   internal LocalAgentMsiKeys(string prefix) : base(KeySet.GetKey(prefix, nameof(LocalAgentMsiKeys)))
   {
   }

   public string AgentMsiFileNameKey => GetKey(nameof(AgentMsiFileNameKey));
   public string AgentMsiManifestFileNameKey => GetKey(nameof(AgentMsiManifestFileNameKey));

   public string TargetDirectoryKey => GetKey(nameof(TargetDirectoryKey));

   public string PathToDownloadedMsiKey => GetKey(nameof(PathToDownloadedMsiKey));
   public string PathToDownloadedMsiManifestKey => GetKey(nameof(PathToDownloadedMsiManifestKey));

   public string SignatureCheckResult => GetKey(nameof(SignatureCheckResult));
   public string SignatureCheckFailedError => GetKey(nameof(SignatureCheckFailedError));

   public string FailedToRemoveMsiFileError => GetKey(nameof(FailedToRemoveMsiFileError));
}
