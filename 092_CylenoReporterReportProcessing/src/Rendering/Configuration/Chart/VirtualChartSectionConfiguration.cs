/*
 * Holds the settings of a virtual chart section: its id, its dataset, a hidden flag, two key
 * strings, two formatter maps and a sort-and-find query. The constructor stores each argument in a
 * readonly field, and the matching properties only return those fields, so nothing on an instance
 * can be reassigned after creation. Type is fixed at VirtualChart with no setter. The class
 * satisfies IWebViewSectionConfiguration alongside ChartSectionConfiguration, but it has no path,
 * style or name.
 */
using System.Collections.Generic;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Chart;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Chart
{
   public class VirtualChartSectionConfiguration : IWebViewSectionConfiguration
   {
      /// <summary>
      /// These constants are separate from the instance properties SectionIdKey and SectionNameKey,
      /// which return whatever keys the constructor was given rather than these constant values.
      /// </summary>
      public const string SectionId = "SectionIdKey";
      public const string SectionName = "SectionNameKey";
      private readonly string _virtualId;
      private readonly string _dataset;
      private readonly string _sectionKey;
      private readonly string _nameKey;
      private readonly bool _hidden;
      /// <summary>
      /// Both maps are the caller's own dictionary objects, stored without copying. A caller still
      /// holding a mutable dictionary behind them can therefore change what VirtualChartFormatters
      /// and VirtualChartInvariantFormatters return.
      /// </summary>
      private readonly IReadOnlyDictionary<string, IValueFormatter> _formatters;
      private readonly IReadOnlyDictionary<string, IValueFormatter> _invariantFormatters;
      private readonly SortAndFindQuery _query;

      /// <summary>
      /// Each argument maps one-to-one onto a readonly field, with no defaults and no conversion.
      /// </summary>
      public VirtualChartSectionConfiguration(
         string virtualChartId,
         string virtualChartDataSet,
         string virtualChartSectionKey,
         string virtualChartNameKey,
         bool virtualChartHidden,
         IReadOnlyDictionary<string, IValueFormatter> virtualChartFormatters,
         IReadOnlyDictionary<string, IValueFormatter> virtualChartInvariantFormatters,
         SortAndFindQuery query)
      {
         _virtualId = virtualChartId;
         _dataset = virtualChartDataSet;
         _sectionKey = virtualChartSectionKey;
         _nameKey = virtualChartNameKey;
         _hidden = virtualChartHidden;
         _formatters = virtualChartFormatters;
         _invariantFormatters = virtualChartInvariantFormatters;
         _query = query;
      }

      public string Id => _virtualId;
      public bool Hidden => _hidden;
      /// <summary>
      /// Set once by the initializer and never from the constructor, so every instance reports
      /// VirtualChart.
      /// </summary>
      public WebViewSectionType Type { get; } = WebViewSectionType.VirtualChart;
      public string DataSet => _dataset;
   
      public string SectionIdKey => _sectionKey;
      public string SectionNameKey => _nameKey;

      public IReadOnlyDictionary<string, IValueFormatter> VirtualChartFormatters => _formatters;
      public IReadOnlyDictionary<string, IValueFormatter> VirtualChartInvariantFormatters => _invariantFormatters;

      public SortAndFindQuery Query => _query;
   }
}
