/*
 * Holds the settings for a summary section. The section owns an optional array of groups. Each
 * group names a data set and describes its columns through an optional explicit column list, an
 * optional column mapping, or both. A group also carries formatters and an optional sort-and-find
 * query. Most properties are settable, and the non-nullable references stay null until assigned.
 */
#nullable enable

using System.Collections.Generic;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Summary;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Summary;

public class SummaryColumnConfiguration
{
    /// <summary>
    /// null! only silences nullable warnings, so the property stays null until a caller assigns it.
    /// </summary>
    public string Id { get; set; } = null!;
    public string Name { get; set; } = null!;
    public ushort Indent { get; set; }
    public IValueFormatter Formatter { get; set; } = null!;
}

public readonly struct SummaryColumnMapping(
    string propertyName,
    string propertyValue,
    string propertyIndent,
    string propertyFormat,
    string[] additionalColumns,
    WebViewIndentBehaviour indentBehaviour)
{
    public string PropertyName { get; } = propertyName;
    public string PropertyValue { get; } = propertyValue;
    public string PropertyIndent { get; } = propertyIndent;
    public string PropertyFormat { get; } = propertyFormat;
    public string[] AdditionalColumns { get; } = additionalColumns;
    public WebViewIndentBehaviour IndentBehaviour { get; } = indentBehaviour;
}

public class SummaryGroupConfiguration
{
    public string Name { get; set; } = null!;
    public string DataSet { get; set; } = null!;
    public SummaryColumnConfiguration[]? Columns { get; set; }

    /// <summary>
    /// Nullable wrapper around a struct, so an absent mapping is distinct from a default
    /// SummaryColumnMapping whose strings are null.
    /// </summary>
    public SummaryColumnMapping? ColumnsMapping { get; set; }
    
    public IReadOnlyDictionary<string, IValueFormatter> Formatters { get; set; } = null!;
    
    public SortAndFindQuery? Query { get; set; }
}

public class SummarySectionConfiguration : IWebViewSectionConfiguration
{
    public string Id { get; set; } = null!;
    public bool Hidden { get; set; }
    public WebViewSectionType Type => WebViewSectionType.Summary;
    public SummaryGroupConfiguration[]? SummaryGroupConfiguration { get; set; }
}
