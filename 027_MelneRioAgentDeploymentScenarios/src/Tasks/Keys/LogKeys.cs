/*
 * Static registry of log key names in four groups: errors, events, progress and event messages.
 * Each group is a KeySet built with the prefix "LogKeys" and its own class name. Every property
 * calls GetKey with nameof itself, so renaming a property changes the name passed to GetKey. The
 * groups pass prefix and class name as two arguments to the base. The agent key sets instead
 * combine them first with KeySet.GetKey.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

internal static class LogKeys
{
   /// <summary>
   /// Each group is created once in a static initializer, and callers reach keys as, for example,
   /// LogKeys.Events.GenericTaskStarted.
   /// </summary>
   public static ErrorKeys Errors { get; } = new ErrorKeys(nameof(LogKeys));
   public static EventKeys Events { get; } = new EventKeys(nameof(LogKeys));
   public static ProgressKeys Progress { get; } = new ProgressKeys(nameof(LogKeys));
   public static EventMessageKeys Messages { get; } = new EventMessageKeys(nameof(LogKeys));
    
   /// <summary>
   /// Keys for failures of whole stages: .NET installation, reboot, deployment service, agent and
   /// agent certificate.
   /// </summary>
   internal class ErrorKeys : KeySet
   {
      public ErrorKeys(string prefix) : base(prefix, nameof(ErrorKeys))
      {
      }

      /// <summary>
      /// Some names end in "Key" and some do not; the suffix is part of the name given to GetKey.
      /// </summary>
      internal string DotNetInstallationFailed => GetKey(nameof(DotNetInstallationFailed));
      internal string RebootFailed => GetKey(nameof(RebootFailed));
      internal string DeploymentServiceDeploymentFailed => GetKey(nameof(DeploymentServiceDeploymentFailed));
      /// <summary>
      /// Events also has an AgentDeploymentFailedKey property; the two pass the same name to GetKey
      /// but from different KeySets.
      /// </summary>
      internal string AgentDeploymentFailedKey => GetKey(nameof(AgentDeploymentFailedKey));
      internal string AgentCertificateDeploymentFailedKey => GetKey(nameof(AgentCertificateDeploymentFailedKey));
   }

   /// <summary>
   /// Mostly Started, Completed and Failed triples per operation, plus a few single events such as
   /// reboot, file removal failure, handshake token generation and deferred installation.
   /// </summary>
   internal class EventKeys : KeySet
   {
      public EventKeys(string prefix) : base(prefix, nameof(EventKeys))
      {
      }

      /// <summary>
      /// A generic triple usable by any task, separate from the operation-specific triples below.
      /// </summary>
      internal string GenericTaskStarted => GetKey(nameof(GenericTaskStarted));
      
      internal string GenericTaskCompleted => GetKey(nameof(GenericTaskCompleted));
    
      internal string GenericTaskFailed => GetKey(nameof(GenericTaskFailed));

      internal string AgentDeploymentStartedKey => GetKey(nameof(AgentDeploymentStartedKey));
      
      internal string AgentDeploymentCompletedKey => GetKey(nameof(AgentDeploymentCompletedKey));
      
      internal string AgentDeploymentFailedKey => GetKey(nameof(AgentDeploymentFailedKey));
      
      internal string FailedToRemoveFileKey => GetKey(nameof(FailedToRemoveFileKey));
      
      internal string HandshakeTokenGeneratingKey => GetKey(nameof(HandshakeTokenGeneratingKey));
      
      internal string AgentInstallationDeferred => GetKey(nameof(AgentInstallationDeferred));

      internal string RebootKey => GetKey(nameof(RebootKey));
    
      /// <summary>
      /// These three deployment-service events have no counterpart in EventMessageKeys.
      /// </summary>
      internal string DeploymentServiceInstallationStarted => GetKey(nameof(DeploymentServiceInstallationStarted));
      internal string DeploymentServiceInstallationCompleted => GetKey(nameof(DeploymentServiceInstallationCompleted));
      internal string DeploymentServiceInstallationFailed => GetKey(nameof(DeploymentServiceInstallationFailed));
      
      internal string AgentCertificateDeploymentStarted => GetKey(nameof(AgentCertificateDeploymentStarted));
      internal string AgentCertificateDeploymentCompleted => GetKey(nameof(AgentCertificateDeploymentCompleted));
      internal string AgentCertificateDeploymentFailed => GetKey(nameof(AgentCertificateDeploymentFailed));

      internal string GenerateAgentSetupConfigStarted => GetKey(nameof(GenerateAgentSetupConfigStarted));
      internal string GenerateAgentSetupConfigCompleted => GetKey(nameof(GenerateAgentSetupConfigCompleted));
      internal string GenerateAgentSetupConfigFailed => GetKey(nameof(GenerateAgentSetupConfigFailed));

      internal string UploadUpdaterBundleStarted => GetKey(nameof(UploadUpdaterBundleStarted));
      internal string UploadUpdaterBundleCompleted => GetKey(nameof(UploadUpdaterBundleCompleted));
      internal string UploadUpdaterBundleFailed => GetKey(nameof(UploadUpdaterBundleFailed));
      
      internal string FileUploadStarted => GetKey(nameof(FileUploadStarted));
      internal string FileUploadCompleted => GetKey(nameof(FileUploadCompleted));
      internal string FileUploadFailed => GetKey(nameof(FileUploadFailed));
    
      internal string FileDownloadStarted => GetKey(nameof(FileDownloadStarted));
      internal string FileDownloadCompleted => GetKey(nameof(FileDownloadCompleted));
      internal string FileDownloadFailed => GetKey(nameof(FileDownloadFailed));
      
      internal string DotNetComponentInstallStarted => GetKey(nameof(DotNetComponentInstallStarted));
      internal string DotNetComponentInstallCompleted => GetKey(nameof(DotNetComponentInstallCompleted));
      internal string DotNetComponentInstallFailed => GetKey(nameof(DotNetComponentInstallFailed));
   }
   
   /// <summary>
   /// Holds one key only.
   /// </summary>
   internal class ProgressKeys : KeySet
   {
      public ProgressKeys(string prefix) : base(prefix, nameof(ProgressKeys))
      {
      }

      internal string HandshakeTokenGeneratedKey => GetKey(nameof(HandshakeTokenGeneratedKey));
   }

   /// <summary>
   /// Repeats most EventKeys names. It has nothing for FailedToRemoveFileKey,
   /// HandshakeTokenGeneratingKey, AgentInstallationDeferred, RebootKey or the deployment-service
   /// installation triple.
   /// </summary>
   internal class EventMessageKeys : KeySet
   {
      public EventMessageKeys(string prefix) : base(prefix, nameof(EventMessageKeys))
      {
      }

      internal string GenericTaskStarted => GetKey(nameof(GenericTaskStarted));
      
      internal string GenericTaskCompleted => GetKey(nameof(GenericTaskCompleted));
    
      internal string GenericTaskFailed => GetKey(nameof(GenericTaskFailed));

      /// <summary>
      /// This property has no "Key" suffix while its EventKeys counterpart
      /// AgentDeploymentStartedKey does, so the two names passed to GetKey differ.
      /// </summary>
      internal string AgentDeploymentStarted => GetKey(nameof(AgentDeploymentStarted));

      internal string AgentDeploymentCompletedKey => GetKey(nameof(AgentDeploymentCompletedKey));

      internal string AgentDeploymentFailedKey => GetKey(nameof(AgentDeploymentFailedKey));
      
      internal string GenerateAgentSetupConfigStarted => GetKey(nameof(GenerateAgentSetupConfigStarted));
      internal string GenerateAgentSetupConfigCompleted => GetKey(nameof(GenerateAgentSetupConfigCompleted));
      internal string GenerateAgentSetupConfigFailed => GetKey(nameof(GenerateAgentSetupConfigFailed));

      internal string UploadUpdaterBundleStarted => GetKey(nameof(UploadUpdaterBundleStarted));
      internal string UploadUpdaterBundleCompleted => GetKey(nameof(UploadUpdaterBundleCompleted));
      internal string UploadUpdaterBundleFailed => GetKey(nameof(UploadUpdaterBundleFailed));
      
      internal string FileUploadStarted => GetKey(nameof(FileUploadStarted));
      internal string FileUploadCompleted => GetKey(nameof(FileUploadCompleted));
      internal string FileUploadFailed => GetKey(nameof(FileUploadFailed));
    
      internal string FileDownloadStarted => GetKey(nameof(FileDownloadStarted));
      internal string FileDownloadCompleted => GetKey(nameof(FileDownloadCompleted));
      internal string FileDownloadFailed => GetKey(nameof(FileDownloadFailed));
      
      internal string DotNetComponentInstallStarted => GetKey(nameof(DotNetComponentInstallStarted));
      internal string DotNetComponentInstallCompleted => GetKey(nameof(DotNetComponentInstallCompleted));
      internal string DotNetComponentInstallFailed => GetKey(nameof(DotNetComponentInstallFailed));
      
      internal string AgentCertificateDeploymentStarted => GetKey(nameof(AgentCertificateDeploymentStarted));
      internal string AgentCertificateDeploymentCompleted => GetKey(nameof(AgentCertificateDeploymentCompleted));
      internal string AgentCertificateDeploymentFailed => GetKey(nameof(AgentCertificateDeploymentFailed));
   }
}
