namespace Cyleno.Reporter.Shared.Infos.VirtualMachines
{
    /// <summary>
    /// Identifies a VM by its containing host together with the MoRef within that host.
    /// </summary>
    public class VmDeleteRequest
    {
        /// <summary>
        /// Containing VM host (or cluster) IP address or DNS name
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// Internal VM identifier
        /// </summary>
        public string MoRef { get; set; }
    }
}
