/*
 * Pairs a virtual disk's name with its capacity in bytes.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class VmVirtualDisk
    {
        public string Name { get; set; }

        public long CapacityBytes { get; set; }
    }
}
