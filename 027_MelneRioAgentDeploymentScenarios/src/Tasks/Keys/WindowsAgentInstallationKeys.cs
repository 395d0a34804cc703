/*
 * Three root key sets for Windows agent work: local installation, local patching and remote
 * installation. Each passes its class name as prefix and exposes one static Instance. The local
 * sets nest MSI or MSP keys, and the remote set nests remote MSI, shared folder and
 * connection-polling keys, all built from that Prefix.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

internal class WindowsAgentLocalInstallationKeys : AgentInstallationKeys
{
   public WindowsAgentLocalInstallationKeys() : base(nameof(WindowsAgentLocalInstallationKeys))
   {
      AgentMsiKeys = new LocalAgentMsiKeys(Prefix);
   }

   public LocalAgentMsiKeys AgentMsiKeys { get; }

   public static WindowsAgentLocalInstallationKeys Instance { get; } = new WindowsAgentLocalInstallationKeys();
}

internal class WindowsAgentLocalPatchKeys : AgentInstallationKeys
{
   public WindowsAgentLocalPatchKeys() : base(nameof(WindowsAgentLocalPatchKeys))
   {
      AgentMspKeys = new LocalAgentMspKeys(Prefix);
   }

   public LocalAgentMspKeys AgentMspKeys { get; }

   public static WindowsAgentLocalPatchKeys Instance { get; } = new WindowsAgentLocalPatchKeys();
}

internal class WindowsAgentRemoteInstallationKeys : AgentInstallationKeys
{
   /// <summary>
   /// The constructor is private here, unlike the other two roots, so Instance is the only object
   /// of this type.
   /// </summary>
   private WindowsAgentRemoteInstallationKeys() : base(nameof(WindowsAgentRemoteInstallationKeys))
   {
      AgentMsiKeys = new RemoteAgentMsiKeys(Prefix);
      SharedFolder = new SharedFolderKeys(Prefix);
      AgentConnectionPollingKeys = new AgentConnectionPollingKeys(Prefix);
   }

   public RemoteAgentMsiKeys AgentMsiKeys { get; }

   public SharedFolderKeys SharedFolder { get; }
   public AgentConnectionPollingKeys AgentConnectionPollingKeys { get; }

   public static WindowsAgentRemoteInstallationKeys Instance { get; } = new WindowsAgentRemoteInstallationKeys();
}
