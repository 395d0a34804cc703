/*
 * Cache session stages; Pending is 0 and so the default.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor.AuditLog
{
    public enum CacheSessionStatus
    {
        Pending = 0,
        Running = 1,
        Finished = 2
    }
}
