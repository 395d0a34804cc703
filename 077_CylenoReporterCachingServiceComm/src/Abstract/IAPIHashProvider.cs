/*
 * Interface for obtaining an API hash string, which may be null.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Abstract
{
    public interface IApiHashProvider
    {
        string? GetApiHash();
    }
}
