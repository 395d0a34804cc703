/*
 * Cache session outcomes; None is 0 and so the default.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor.AuditLog
{
    public enum CacheSessionResult
    {
        None = 0,
        Success = 1,
        Warning = 2,
        Failed = 3,
        Canceled = 4
    }
}
