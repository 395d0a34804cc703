/*
 * Names the host name, port and certificate thumbprint keys under whatever prefix the owner
 * passes, with this type's name appended.
 */
using System.ComponentModel;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

[EditorBrowsable(EditorBrowsableState.Never)]
internal class AgentHostKeys : KeySet
{
    public AgentHostKeys(string prefix) :
        base(prefix, nameof(AgentHostKeys))
    {
    }

    public string NameKey => GetKey(nameof(NameKey));

    public string PortKey => GetKey(nameof(PortKey));

    public string CertificateThumbprintKey => GetKey(nameof(CertificateThumbprintKey));
}
