/*
 * Sets up storage for web view contexts keyed by WebViewResourceKey. It passes the base
 * collectable resource service a Serilog logger wrapped for Microsoft-style logging, plus sliding
 * and absolute lifetimes, a cleanup check period and a resource count limit, all taken from the
 * dynamic table context settings.
 */
using System;
using Serilog;
using Cyleno.Reporter.ResourceManagement.Impl;
using Cyleno.Reporter.ResourceManagement.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Dtos;
using SelvoVio;

namespace Cyleno.Reporter.Service.Services.WebView;

public class WebViewResourceStorageService : CollectableResourceService<WebViewResourceKey, WebViewContextDto>
{
    private const string ResourceManagerLogCategory = "WebViewResourceStorageService";

    /// <summary>
    /// Static readonly, so these settings are read once when the type is first used; later changes
    /// to them reach neither existing nor new instances.
    /// </summary>
    private static readonly TimeSpan SlidingExpiration = ReporterSettings.DynamicTableContextLifetime.ToTimeSpan();
    private static readonly TimeSpan AbsoluteExpiration = ReporterSettings.DynamicTableContextAbsoluteLifetime.ToTimeSpan();
    private static readonly TimeSpan OutDateCheckPeriod = ReporterSettings.DynamicTableContextCleanupDelay.ToTimeSpan();
    private static readonly int ResourceCoutLimit = ReporterSettings.DynamicTableContextResourcesLimit;

    public WebViewResourceStorageService(ILogger logger)
        : base(new MsLoggingProvider(logger).CreateLogger(ResourceManagerLogCategory),
            SlidingExpiration,
            AbsoluteExpiration,
            OutDateCheckPeriod,
            ResourceCoutLimit)
    {}
}
