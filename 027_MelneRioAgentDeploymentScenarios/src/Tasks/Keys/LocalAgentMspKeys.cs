/*
 * Store key names for downloading and checking a local agent MSP patch and its manifest. The
 * layout matches LocalAgentMsiKeys, and the prefix is built with KeySet.GetKey from the caller's
 * prefix and this class name.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

internal class LocalAgentMspKeys : KeySet
{
   /// <summary>
   /// WindowsAgentLocalPatchKeys creates it with its Prefix.
   /// </summary>
   internal LocalAgentMspKeys(string prefix) : base(KeySet.GetKey(prefix, nameof(LocalAgentMspKeys)))
   {
   }

   public string AgentMspFileNameKey => GetKey(nameof(AgentMspFileNameKey));
   public string AgentMspManifestFileNameKey => GetKey(nameof(AgentMspManifestFileNameKey));

   public string TargetDirectoryKey => GetKey(nameof(TargetDirectoryKey));

   public string PathToDownloadedMspKey => GetKey(nameof(PathToDownloadedMspKey));
   public string PathToDownloadedMspManifestKey => GetKey(nameof(PathToDownloadedMspManifestKey));

   public string SignatureCheckResult => GetKey(nameof(SignatureCheckResult));
   public string SignatureCheckFailedError => GetKey(nameof(SignatureCheckFailedError));

   /// <summary>
   /// Unlike the MSI set, removal errors for the patch file and its manifest have separate keys.
   /// </summary>
   public string FailedToRemoveMspFileError => GetKey(nameof(FailedToRemoveMspFileError));
   public string FailedToRemoveMspManifestFileError => GetKey(nameof(FailedToRemoveMspManifestFileError));
}
