/*
 * Share levels Low to High at 1 to 3, with Custom at 4 and Unknown at 0.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public enum MemorySharesLevel
    {
        Unknown = 0,
        Low = 1,
        Normal = 2,
        High = 3,
        Custom = 4,
    }
}
