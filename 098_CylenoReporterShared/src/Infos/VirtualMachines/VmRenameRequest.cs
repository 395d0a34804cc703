namespace Cyleno.Reporter.Shared.Infos.VirtualMachines
{
    public class VmRenameRequest
    {
        /// <summary>
        /// Containing VM host (or cluster) IP address or DNS name
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// Internal VM identifier
        /// </summary>
        public string MoRef { get; set; }

        /// <summary>
        /// New name for the VM found by Host and MoRef.
        /// </summary>
        public string NewName { get; set; }
    }
}
