using System;
using Cyleno.Reporter.ResourceManagement.Impl;
using Cyleno.Reporter.ResourceManagement.Reporter;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Shared;
using SelvoVio;
using Serilog;

namespace Cyleno.Reporter.Service.Services.WebView;

/// <summary>
/// Storage for the data set readers of web views, with the lifetimes and resource limit of the dynamic
/// table context settings, as WebViewResourceStorageService.
/// </summary>
public class ReportDataSetReaderResourceStorageService : CollectableResourceService<WebViewResourceKey, ReportDataSetReaderResourceContext>
{
    private const string ResourceManagerLogCategory = "ReportDataSetReaderResourceStorageService";

    public ReportDataSetReaderResourceStorageService(ILogger logger)
        : base(new MsLoggingProvider(logger).CreateLogger(ResourceManagerLogCategory),
            ReporterSettings.DynamicTableContextLifetime.ToTimeSpan(),
            ReporterSettings.DynamicTableContextAbsoluteLifetime.ToTimeSpan(),
            ReporterSettings.DynamicTableContextCleanupDelay.ToTimeSpan(),
            ReporterSettings.DynamicTableContextResourcesLimit)
    {}
}
