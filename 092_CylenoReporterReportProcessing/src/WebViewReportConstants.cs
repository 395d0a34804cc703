/*
 * Default values for web view reports: a section id property name, a chart stub file name, chart
 * and column sizes, a raster DPI, and the default page parameters.
 */
using Cyleno.Reporter.ReportProcessing.Extensions;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.ReportProcessing;

public static class WebViewReportConstants
{
   public const string PropertySectionId = "section_id";

   public const string WebViewChartStub = "WebView_ChartStub.svg";

   public const string DefaultChartSize = "m";
   public const float  DefaultTableColumnWidth = 100;
   public const float  RasterDpi = 150f;

   /// <summary>
   /// Expression-bodied, so each read builds a new object, and a caller that changes its copy
   /// leaves later defaults as they are.
   /// </summary>
   public static WebViewPageParametersInfo DefaultPageParametersInfo =>
      new()
      {
         PageFormat = WebViewPageFormat.Letter,
         PageOrientation = WebViewPageOrientation.Auto,
         UseActualWidth = true
      };
}
