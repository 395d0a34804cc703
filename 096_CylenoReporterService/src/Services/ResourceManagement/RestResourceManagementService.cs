using Serilog;
using Cyleno.Reporter.ResourceManagement.Impl;
using Cyleno.Reporter.Service.Services.ResourceManagement.RestResourceService;
using Cyleno.Reporter.Shared;
using SelvoVio;

namespace Cyleno.Reporter.Service.Services.ResourceManagement;

/// <summary>
/// Storage for the resources that REST requests prepare asynchronously, with the lifetimes and resource
/// limit of the dynamic table context settings.
/// </summary>
public class RestResourceManagementService : CollectableResourceService<RestResourceKey, IAsyncResourceContext>
{
    private const string ResourceManagerLogCategory = "RestResourceManagementService";

    public RestResourceManagementService(ILogger logger)
        : base(new MsLoggingProvider(logger).CreateLogger(ResourceManagerLogCategory),
            ReporterSettings.DynamicTableContextLifetime.ToTimeSpan(),
            ReporterSettings.DynamicTableContextAbsoluteLifetime.ToTimeSpan(),
            ReporterSettings.DynamicTableContextCleanupDelay.ToTimeSpan(),
            ReporterSettings.DynamicTableContextResourcesLimit)
    {}
}
