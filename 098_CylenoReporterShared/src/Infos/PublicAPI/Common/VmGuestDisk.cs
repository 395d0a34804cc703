namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Common
{
    /// <summary>
    /// Represents a virtual machine's guest disk.
    /// </summary>
    public class VmGuestDisk
    {
        /// <summary>
        /// Guest disk name 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Disk capacity in bytes 
        /// </summary>
        public long CapacityBytes { get; set; }

        /// <summary>
        /// Free space in bytes 
        /// </summary>
        public long FreeSpaceBytes { get; set; }
    }
}
