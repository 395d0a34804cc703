/*
 * Carries a host and credential id for a VCenters-on-VCloud query.
 */
namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class VCentersOnVCloudRequest
    {
        public long CredentialId { get; set; }

        public string Host { get; set; }
    }
}
