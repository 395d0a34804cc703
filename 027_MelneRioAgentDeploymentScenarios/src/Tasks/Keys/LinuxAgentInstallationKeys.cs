/*
 * Root key sets for Linux agent installation, one local and one remote. Each is exposed as a
 * static Instance and passes its own class name to the base as prefix. Each builds its nested
 * identity-service, updater-service and bundle key sets from the resulting Prefix, so their keys
 * sit under that installation type. The remote set also carries connection-polling keys.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

internal class LinuxAgentLocalInstallationKeys : AgentInstallationKeys
{
   public LinuxAgentLocalInstallationKeys() : base(nameof(LinuxAgentLocalInstallationKeys))
   {
      IdentityService = new IdentityServiceKeys(Prefix);
      UpdaterService = new UpdaterServiceKeys(Prefix);
      Package = new LinuxAgentBundleKeys(Prefix);
   }

   public IdentityServiceKeys IdentityService { get; }

   public UpdaterServiceKeys UpdaterService { get; }

   public LinuxAgentBundleKeys Package { get; }

   /// <summary>
   /// Created once when the type is first used. The constructor is public, so further instances can
   /// still be made.
   /// </summary>
   public static LinuxAgentLocalInstallationKeys Instance { get; } = new LinuxAgentLocalInstallationKeys();
}

/// <summary>
/// Same nested sets as the local variant plus AgentConnectionPollingKeys, all built from this
/// class's own name.
/// </summary>
internal class LinuxAgentRemoteInstallationKeys : AgentInstallationKeys
{
   public LinuxAgentRemoteInstallationKeys() : base(nameof(LinuxAgentRemoteInstallationKeys))
   {
      IdentityService = new IdentityServiceKeys(Prefix);
      UpdaterService = new UpdaterServiceKeys(Prefix);
      Package = new LinuxAgentBundleKeys(Prefix);
      AgentConnectionPollingKeys = new AgentConnectionPollingKeys(Prefix);
   }

   public IdentityServiceKeys IdentityService { get; }

   public UpdaterServiceKeys UpdaterService { get; }

   public LinuxAgentBundleKeys Package { get; }

   public AgentConnectionPollingKeys AgentConnectionPollingKeys { get; }

   public static LinuxAgentRemoteInstallationKeys Instance { get; } = new LinuxAgentRemoteInstallationKeys();
}
