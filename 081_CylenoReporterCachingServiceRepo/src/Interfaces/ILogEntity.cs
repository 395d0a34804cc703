/*
 * Gives log entities one common, read-only Guid key.
 */
namespace Cyleno.Reporter.CachingService.Repository.Interfaces;

public interface ILogEntity
{
    Guid Key { get; }
}
