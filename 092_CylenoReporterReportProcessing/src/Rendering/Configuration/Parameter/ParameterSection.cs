/*
 * Describes where report parameter values come from: a direct parameter value, a value selected
 * from a data set, or an array that combines other sources. Each source class reports a fixed
 * SourceType. ArrayValueSourceConfiguration holds further sources of the same interface, so
 * sources can nest to any depth. ParametersSectionConfiguration gathers the top-level sources for
 * one parameters section. Every value is set once through a primary constructor and exposed
 * read-only.
 */
#nullable enable

using System.Collections.Generic;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Postfix;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.WebView;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Parameter;

/// <summary>
/// Carries only the postfix type for an array source, while the data set postfix below adds part,
/// field and date-range settings.
/// </summary>
public readonly record struct ArrayValuePostfixConfiguration(
    WebViewParameterPostfixType PostfixType);

/// <summary>
/// ParameterSources may include other array sources, which builds a tree of sources. The collection
/// is kept as passed, not copied.
/// </summary>
public class ArrayValueSourceConfiguration(
    string parameterDisplayName,
    string connector,
    ArrayValuePostfixConfiguration postfixConfiguration,
    IReadOnlyCollection<IParameterSourceConfiguration> parameterSources) : IParameterSourceConfiguration
{
    public string ParameterDisplayName { get; } = parameterDisplayName;
    public string Connector { get; } = connector;
    public ArrayValuePostfixConfiguration PostfixConfiguration { get; } = postfixConfiguration;
    public IReadOnlyCollection<IParameterSourceConfiguration> ParameterSources { get; } = parameterSources;
    public ParameterSourceType SourceType => ParameterSourceType.ArrayValue;
}

public readonly record struct DataSetValuePostfixConfiguration(
    WebViewParameterPostfixType PostfixType,
    WebViewPostfixPartType PostfixPart,
    string PostfixField,
    bool HideDateRange);

/// <summary>
/// Of the two array parameters, only selectParameterValues may be null, and selectColumns is
/// declared non-nullable. Formatters maps string keys to IValueFormatter instances.
/// </summary>
public class DataSetValueSourceConfiguration(
    string dataSet,
    string filterFieldName,
    string selectFieldName,
    string parameterDisplayName,
    string[]? selectParameterValues,
    string[] selectColumns,
    IReadOnlyDictionary<string, IValueFormatter> formatters,
    DataSetValuePostfixConfiguration valuePostfixConfiguration)
    : IParameterSourceConfiguration
{
    public string DataSet { get; } = dataSet;
    public string FilterFieldName { get; } = filterFieldName;
    public string SelectFieldName { get; } = selectFieldName;
    public string ParameterDisplayName { get; } = parameterDisplayName;
    
    public string[]? SelectParameterValues { get; } = selectParameterValues;
    
    public string[] SelectColumns { get; } = selectColumns;
    
    public IReadOnlyDictionary<string, IValueFormatter> Formatters { get; } = formatters;
    
    public DataSetValuePostfixConfiguration ValuePostfixConfiguration { get; } = valuePostfixConfiguration;
    public ParameterSourceType SourceType => ParameterSourceType.DataSetValue;
}

public class ParametersSectionConfiguration(
    string id,
    IReadOnlyCollection<IParameterSourceConfiguration> parameterSources) : IWebViewSectionConfiguration
{
    public string Id { get; } = id;
    
    /// <summary>
    /// Fixed to false, so a parameters section cannot be marked hidden, unlike summary and table
    /// sections whose Hidden is settable.
    /// </summary>
    public bool Hidden => false;
    
    public WebViewSectionType Type => WebViewSectionType.Parameters;
    public IReadOnlyCollection<IParameterSourceConfiguration> ParameterSources { get; } = parameterSources;
}

public class ParameterValueSourceConfiguration(
    string parameterName,
    string parameterValue,
    string postfixPartValue,
    bool hideDateRange,
    WebViewPostfixPartType postfixPartType) : IParameterSourceConfiguration
{
    public string ParameterName { get; } = parameterName;
    public string ParameterValue { get; } = parameterValue;
    public string PostfixPartValue { get; } = postfixPartValue;
    public bool HideDateRange { get; } = hideDateRange;
    public WebViewPostfixPartType PostfixPartType { get; } = postfixPartType;
    /// <summary>
    /// Each source class returns its own constant here, which lets code holding an
    /// IParameterSourceConfiguration tell the three kinds apart.
    /// </summary>
    public ParameterSourceType SourceType => ParameterSourceType.ParameterValue;
}
