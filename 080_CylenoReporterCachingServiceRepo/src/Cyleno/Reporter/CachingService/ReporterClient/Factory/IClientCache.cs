/*
 * Declares a lookup returning a reporter client for a URL and certificate thumbprint, given a
 * delegate producing a ReporterItem.
 */
namespace Cyleno.Reporter.CachingService.ReporterClient.Factory;

using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Resources.Models.Api;

public interface IClientCache
{
    IReporterClient GetOrAdd(string url, string certificateThumbprint, Func<ReporterItem> creationAction);
}
