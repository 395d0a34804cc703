/*
 * Abstract base for installation key sets: its prefix is used as given, without this type's name,
 * and it owns an agent attribute key set beneath that prefix.
 */
using System.ComponentModel;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

[EditorBrowsable(EditorBrowsableState.Never)]
internal abstract class AgentInstallationKeys : KeySet
{
    protected AgentInstallationKeys(string prefix) :
        base(prefix)
    {
        AgentAttributeKeys = new AgentAttributeKeys(Prefix);
    }

    public AgentAttributeKeys AgentAttributeKeys { get; }
}
