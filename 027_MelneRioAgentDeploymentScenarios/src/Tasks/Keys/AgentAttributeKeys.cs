/*
 * Builds the dotted store key names for agent attributes under a caller-supplied prefix, and nests
 * a host key set beneath it so that the host keys share that prefix.
 */
using System.ComponentModel;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

[EditorBrowsable(EditorBrowsableState.Never)]
internal class AgentAttributeKeys : KeySet
{
    /// <summary>
    /// The prefix gains this type's name, so AgentAttributeKeys("Setup").AgentIdKey yields
    /// "Setup.AgentAttributeKeys.AgentIdKey"; a null or empty prefix is dropped, giving
    /// "AgentAttributeKeys.AgentIdKey".
    /// </summary>
    public AgentAttributeKeys(string prefix) :
        base(prefix, nameof(AgentAttributeKeys))
    {
        // Passing the already extended Prefix makes host keys read like
        // "Setup.AgentAttributeKeys.AgentHostKeys.NameKey".
        AgentHostKeys = new AgentHostKeys(Prefix);
    }

    public string AgentIdKey => GetKey(nameof(AgentIdKey));

    public string InstanceIdKey => GetKey(nameof(InstanceIdKey));

    public string AgentTypeKey => GetKey(nameof(AgentTypeKey));

    public string DeploymentUserNameKey => GetKey(nameof(DeploymentUserNameKey));

    public string DeploymentPasswordKey => GetKey(nameof(DeploymentPasswordKey));

    public string AgentServiceAccountUserNameKey => GetKey(nameof(AgentServiceAccountUserNameKey));

    public string AgentServiceAccountPasswordKey => GetKey(nameof(AgentServiceAccountPasswordKey));

    public string AgentPackageVersionKey => GetKey(nameof(AgentPackageVersionKey));

    public string CurrentVersionInstalledKey => GetKey(nameof(CurrentVersionInstalledKey));

    public string HandshakeTokenKey => GetKey(nameof(HandshakeTokenKey));

    public AgentHostKeys AgentHostKeys { get; }
}
