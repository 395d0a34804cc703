/*
 * Defines chart section settings. ChartStyle is an immutable width, height and size value with
 * defaults. ChartSectionConfiguration bundles a chart's id, name, dataset, path, style, formatter
 * maps, query and hidden flag as a Chart-type section. A style is built before the configuration
 * and passed in whole, so the configuration never applies size defaults itself.
 */
using System.Collections.Generic;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Chart;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Chart
{
   public readonly struct ChartStyle
   {
      public const string DefaultChartSize = "s";

      public const int DefaultChartWidth = 360;
      public const int DefaultChartHeight = 160;

      public ChartStyle(int width, int height, string? size)
      {
         Width = width;
         Height = height;

         // A null or empty size falls back to DefaultChartSize. For example, new ChartStyle(500,
         // 200, null) gives 500 by 200 with Size "s".
         Size = string.IsNullOrEmpty(size)
            ? DefaultChartSize
            : size;
      }

      public int Width { get; }
      public int Height { get; }
      public string Size { get; }

      /// <summary>
      /// The size-only form keeps the default dimensions: new ChartStyle("m") gives 360 by 160 with
      /// Size "m".
      /// </summary>
      public ChartStyle(string? size) : this(DefaultChartWidth, DefaultChartHeight, size)
      {
      }

      /// <summary>
      /// Builds a new value on each read. default(ChartStyle) skips both constructors and leaves
      /// Size null, so this property is the way to get all three defaults.
      /// </summary>
      public static ChartStyle Default => new ChartStyle(DefaultChartWidth, DefaultChartHeight, DefaultChartSize);
   }

   public class ChartSectionConfiguration : IWebViewSectionConfiguration
   {
      /// <summary>
      /// hidden is optional and defaults to false; all other arguments are stored as given, and the
      /// formatter maps are kept by reference.
      /// </summary>
      public ChartSectionConfiguration(
         string sectionId,
         string name,
         string dataSet,
         ChartPath chartPath,
         ChartStyle chartStyle,
         IReadOnlyDictionary<string, IValueFormatter> formatters,
         IReadOnlyDictionary<string, IValueFormatter> invariantFormatters,
         SortAndFindQuery query,
         bool hidden = false)
      {
         this.Id = sectionId;
         this.DataSet = dataSet;
         this.Path = chartPath;
         this.Style = chartStyle;
         this.Formatters = formatters;
         this.InvariantFormatters = invariantFormatters;
         this.Query = query;
         this.Hidden = hidden;
         this.Name = name;
         // VirtualId starts as the empty string. Like Name, it can be reassigned after
         // construction, while every other property is fixed.
         this.VirtualId = string.Empty;
      }

      public WebViewSectionType Type { get; } = WebViewSectionType.Chart;
      public string Id { get; }

      public string DataSet { get; }

      public ChartPath Path { get; }

      public ChartStyle Style { get; }

      public IReadOnlyDictionary<string, IValueFormatter> Formatters { get; }
      public IReadOnlyDictionary<string, IValueFormatter> InvariantFormatters { get; }
      public SortAndFindQuery Query { get; }
      public bool Hidden { get; }

      public string Name { get; set; }

      public string VirtualId { get; set; }
   }
}
