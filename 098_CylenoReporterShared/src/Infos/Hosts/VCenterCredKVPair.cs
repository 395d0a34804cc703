/*
 * Maps a VCenter name to the int id of its credential.
 */
namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class VCenterCredKVPair
    {
        public string VCenterName { get; set;}
        public int CredentialId { get; set; }
    }
}
