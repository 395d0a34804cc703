/*
 * Groups the smaller section configurations and page settings. The name, description and report
 * sections each report a fixed section type and can never be hidden. The report section holds its
 * Sections as strings. BannersConfiguration bundles three banner settings into one value with
 * record equality. PageConfiguration carries page size, raster resolution and orientation.
 */
#nullable enable

using System.Collections.Generic;
using Cyleno.Reporter.ReportProcessing.Rendering.Units;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Interfaces.WebView;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Configuration;

public readonly record struct BannersConfiguration(
    LicenseBannerSettingsInfo LicenseBannerSettingsInfo,
    ClassifiedDataBannerSettingsInfo ClassifiedDataBannerSettingsInfo,
    BackupBannerSettingsInfo BackupBannerSettingsInfo)
{
}

public class DescriptionSectionConfiguration : IWebViewSectionConfiguration
{
    public string Id { get; set; } = null!;
    
    public bool Hidden => false;
    
    public WebViewSectionType Type => WebViewSectionType.Description;

    /// <summary>
    /// Defaults to an empty string rather than null, unlike Id, which uses null! and must be
    /// assigned.
    /// </summary>
    public string Description { get; set; } = string.Empty;
}

public class NameSectionConfiguration : IWebViewSectionConfiguration
{
    public string Id { get; set; } = null!;
    
    public bool Hidden => false;
    
    public WebViewSectionType Type => WebViewSectionType.Name;

    public string Name { get; set; } = string.Empty;
}

public class PageConfiguration
{
    public Dimension<float> PageSize { get; set; }
    public bool UserActualWith { get; set; }
    public float RasterDpi { get; set; }
    public WebViewPageOrientation PageOrientation { get; set; }
}

public class ReportSectionConfiguration(string id, string[] sections) : IWebViewSectionConfiguration
{
    public string Id { get; } = id;
    /// <summary>
    /// The passed array is kept as is, not copied, behind a read-only collection type.
    /// </summary>
    public IReadOnlyCollection<string> Sections { get; } = sections;
    public bool Hidden => false;
    public WebViewSectionType Type => WebViewSectionType.Report;
}
