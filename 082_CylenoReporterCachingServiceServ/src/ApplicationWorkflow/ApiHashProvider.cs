/*
 * Exposes ReportsEntityContext.EntityHash through IApiHashProvider so callers receive it by
 * dependency injection.
 */
using Cyleno.Reporter.CachingService.Common.Models.Abstract;
using Cyleno.Reporter.ReportEntities;

namespace Cyleno.Reporter.CachingService.Service.ApplicationWorkflow;

internal class ApiHashProvider : IApiHashProvider
{
    public string GetApiHash()
    {
        return ReportsEntityContext.EntityHash;
    }
}
