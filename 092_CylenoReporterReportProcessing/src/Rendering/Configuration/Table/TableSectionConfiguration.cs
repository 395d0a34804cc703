/*
 * Holds the settings for a table section: its data set, columns with size, visibility and
 * alignment, two sets of formatters, and an optional query and grouping. ColorMapping turns a JSON
 * object into value-to-color pairs for a column's ColorMap.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Table;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Table
{
    public class TableColumnConfiguration
    {
        public string Id { get; set; } = null!;
        public string Name { get; set; } = null!;
        public float Size { get; set; }
        public bool Visible { get; set; }
        public TableColumnAlign Align { get; set; }
        /// <summary>
        /// Defaults to an empty array, so a column without color rules needs no null check.
        /// </summary>
        public ColorMapping[] ColorMap { get; set; } = [];
    }

    public readonly struct ColorMapping(string value, string color)
    {
        public string Value { get; } = value;
        public string Color { get; } = color;

        /// <summary>
        /// Builds one mapping per JSON property, in the object's property order. It takes the
        /// property name as Value and the token's ToString text as Color, and a null object gives
        /// an empty array. For example, {"Open":"green","Closed":"red"} gives two mappings: Open to
        /// green and Closed to red.
        /// </summary>
        public static ColorMapping[] From(JObject? source)
        {
            return source is null ? [] : source
                .Properties()
                .Select(property => new ColorMapping(property.Name, property.Value.ToString()))
                .ToArray();
        }
    }

    public class TableSectionConfiguration : IWebViewSectionConfiguration
    {
        public string Id { get; set; } = null!;
        public bool Hidden { get; set; }
        public string Name { get; set; } = null!;
        public string DataSet { get; set; } = null!;
        /// <summary>
        /// Unlike the other section configurations, Type is settable here rather than fixed.
        /// </summary>
        public WebViewSectionType Type { get; set; }
        public IReadOnlyDictionary<string, IValueFormatter> Formatters { get; set; } = null!;
        public IReadOnlyDictionary<string, IValueFormatter> InvariantFormatters { get; set; } = null!;
        public TableColumnConfiguration[] Columns { get; set; } = [];
        public SortAndFindQuery? Query { get; set; }
        public Grouping[]? Grouping { get; set; }
    }
}
