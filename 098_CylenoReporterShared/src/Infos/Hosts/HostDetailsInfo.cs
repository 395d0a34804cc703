/*
 * Extends HostInfo with the credential details attached to the host.
 */
using Cyleno.Reporter.Shared.Infos.Credentials;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class HostDetailsInfo : HostInfo
    {
        public CredentialInfo Credentials { get; set; }
    }
}
