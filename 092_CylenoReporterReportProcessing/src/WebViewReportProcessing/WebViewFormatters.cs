/*
 * Extension methods on IFormatterFactory that turn web-view formatter settings into value
 * formatters for single report parameters, single dataset columns and composite value/format
 * column pairs. Each path maps a CLR type name to a FormatterValueType through a case-insensitive
 * table, falling back to String. The formatter's JSON configuration is then deserialized into the
 * class that matches its FormatterType. Price configurations are also completed from report
 * parameters: a currency symbol parameter becomes a value suffix, and a multiplier parameter fills
 * a missing multiplier. For parameters, the raw string value is parsed into the value type before
 * it is formatted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;
using Cyleno.Reporter.DataFormatting.Formatters;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.DataSet;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Common;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.DataSet;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.ReportProcessing.WebViewReportProcessing;

public static class WebViewFormatters
{
    /// <summary>
    /// Used whenever no WebViewFormatter is supplied; in that case the formatter configuration is
    /// null too.
    /// </summary>
    private const FormatterType DefaultFormatterType = FormatterType.String;

    /// <summary>
    /// Keys are CLR full type names compared without regard to case, and both System.Float and
    /// System.Single map to Single. Any name not listed resolves to String in GetValueType.
    /// </summary>
    private static readonly IDictionary<string, FormatterValueType> FormatterValueMapping
        = new Dictionary<string, FormatterValueType>(StringComparer.OrdinalIgnoreCase)
        {
            { "System.Char", FormatterValueType.Char },
            { "System.String", FormatterValueType.String },
            { "System.Boolean", FormatterValueType.Bool },
            { "System.Byte", FormatterValueType.Byte },
            { "System.Int16", FormatterValueType.Int16 },
            { "System.Int32", FormatterValueType.Int32 },
            { "System.Int64", FormatterValueType.Int64 },
            { "System.Float", FormatterValueType.Single },
            { "System.Single", FormatterValueType.Single },
            { "System.Double", FormatterValueType.Double },
            { "System.Decimal", FormatterValueType.Decimal },
            { "System.DateTime", FormatterValueType.DateTime },
            { "System.DateOnly", FormatterValueType.DateOnly },
            { "System.TimeSpan", FormatterValueType.TimeSpan },
            { "System.Guid", FormatterValueType.Guid }
        };

    public static string GetWebViewParameterFormattedValue(
        this IFormatterFactory formatterFactory,
        WebViewFormatter webViewFormatter,
        string parameterType,
        string parameterValue,
        IReadOnlyDictionary<string, WebViewReportParameter> parameters)
    {
        var formatterType = webViewFormatter?.FormatterType ?? DefaultFormatterType;
        // The parameter's declared type, not the formatter type, decides how the raw string is
        // parsed further down.
        var formatterValueType = GetValueType(parameterType);

        var configuration = new CreateFormatterConfiguration
        {
            FormatterType = formatterType,
            FormatterValueType = formatterValueType,
            FormatterConfiguration = GetFormatterConfiguration(webViewFormatter, parameters)
        };

        // Called without the invariant flag that column formatters can pass, so parameter
        // formatting keeps any value suffix.
        var formatter = formatterFactory.CreateFormatterFromConfiguration(configuration);

        return GetFormattedValue(formatter, formatterValueType, parameterValue);
    }

    public static IValueFormatter GeWebViewSectionColumnFormatter(
        this IFormatterFactory formatterFactory,
        string columnId,
        WebViewFormatter webViewFormatter,
        WebViewDataSet dataSet,
        IReadOnlyDictionary<string, WebViewReportParameter> parameters,
        bool invariantFormatter = false)
    {
        // The first field whose name matches columnId, ignoring case, is used. A missing column
        // raises ObjectNotFoundException carrying 404.
        var column = dataSet.DataSetFields.FirstOrDefault(f =>
            string.Equals(f.FieldName, columnId, StringComparison.OrdinalIgnoreCase));

        if (column == null)
            throw new ObjectNotFoundException($"Cannot find the column \"{columnId}\"", 404);

        // The column's declared FieldType selects the value type, and unmapped names become
        // String.
        var columnType = GetValueType(column.FieldType);

        return CreateFormatter(formatterFactory, columnType, webViewFormatter, parameters, invariantFormatter);
    }

    public static IValueFormatter CreateCompositeFormatter(
        this IFormatterFactory formatterFactory,
        string valueColumnId,
        string formatColumnId,
        WebViewFormatter valueColumnFormatter,
        WebViewFormatter formatColumnFormatter,
        IEnumerable<KeyValuePair<string, WebViewFormatter>> valueColumnFormatters,
        WebViewDataSet dataSet,
        IReadOnlyDictionary<string, WebViewReportParameter> parameters)
    {
        // Both lookups run in a single pass over the fields. Because of ??=, each keeps its first
        // match, so later fields with the same name are ignored. One field can satisfy both ids
        // when those ids are equal ignoring case.
        var valueColumnDataField = (IDataSetField)null;
        var formatColumnDataField = (IDataSetField)null;

        foreach (var columnDataField in dataSet.DataSetFields)
        {
            valueColumnDataField ??= string.Equals(columnDataField.FieldName, valueColumnId, StringComparison.OrdinalIgnoreCase)
                ? columnDataField
                : null;

            formatColumnDataField ??= string.Equals(columnDataField.FieldName, formatColumnId, StringComparison.OrdinalIgnoreCase)
                ? columnDataField
                : null;
        }

        if (valueColumnDataField == null)
            throw new ObjectNotFoundException($"Cannot find the value \"{valueColumnId}\"", 404);

        if (formatColumnDataField == null)
            throw new ObjectNotFoundException($"Cannot find the value format \"{formatColumnId}\"", 404);

        var valueFieldValueType = GetValueType(valueColumnDataField.FieldType);
        var formatFieldValueType = GetValueType(formatColumnDataField.FieldType);

        // Every keyed formatter is built against the value column's type, so all alternatives
        // format the same values. Duplicate keys make ToDictionary throw.
        var valueFormatters = valueColumnFormatters
            .Select(f => KeyValuePair.Create(f.Key, formatterFactory.CreateFormatter(valueFieldValueType, f.Value, parameters)))
            .ToDictionary(k => k.Key, v => v.Value);

        // The format column's formatter uses that column's own type, which can differ from the
        // value column's type.
        var formatFormatter = formatterFactory.CreateFormatter(formatFieldValueType, formatColumnFormatter, parameters);

        var valueFormatter = formatterFactory.CreateFormatter(valueFieldValueType, valueColumnFormatter, parameters);

        // The composite receives the format column's formatter, the value column's default
        // formatter and the keyed alternatives, each paired with its column id or key.
        return new CompositeFormatter(
            KeyValuePair.Create(formatColumnId, formatFormatter),
            KeyValuePair.Create(valueColumnId, valueFormatter),
            valueFormatters);
    }

    private static IValueFormatter CreateFormatter(
        this IFormatterFactory formatterFactory,
        FormatterValueType formatterValueType,
        WebViewFormatter webViewFormatter,
        IReadOnlyDictionary<string, WebViewReportParameter> parameters,
        bool invariantFormatter = false)
    {
        // Same defaulting as for parameters: without a formatter the type is String and the
        // configuration is null.
        var formatterType = webViewFormatter?.FormatterType ?? DefaultFormatterType;

        var configuration = new CreateFormatterConfiguration
        {
            FormatterType = formatterType,
            FormatterValueType = formatterValueType,
            FormatterConfiguration = GetFormatterConfiguration(webViewFormatter, parameters)
        };

        // Invariant output drops any value suffix, such as a currency symbol set for prices. The
        // null check covers the case where no formatter was given and there is no configuration to
        // clear.
        if (invariantFormatter && configuration.FormatterConfiguration != null)
            configuration.FormatterConfiguration.ValueSuffix = string.Empty;

        return formatterFactory.CreateFormatterFromConfiguration(configuration, invariantFormatter);
    }

    /// <summary>
    /// Gets formatted value using given formatter and value type.
    /// </summary>
    /// <remarks>
    /// Passes NULL to the formatter when the value could not be parsed as the value type.
    /// </remarks>
    private static string GetFormattedValue(IValueFormatter formatter, FormatterValueType valueType, string value)
    {
        // Integer, bool, date, time and Guid values parse with the current culture's defaults.
        // Float, double and decimal values use invariant info with NumberStyles.Any, so "1.5"
        // reads as 1.5 in every locale. For example, Int32 with "12a" formats null, while "12"
        // formats the int 12.
        switch (valueType)
        {
            case FormatterValueType.Char:
                return formatter.Format(char.TryParse(value, out var charResult) ? (object)charResult : null);
            case FormatterValueType.String:
                // Strings are handed over without parsing, null included.
                return formatter.Format((object)value);
            case FormatterValueType.Bool:
                return formatter.Format(bool.TryParse(value, out var boolResult) ? (object)boolResult : null);
            case FormatterValueType.Byte:
                return formatter.Format(byte.TryParse(value, out var byteResult) ? (object)byteResult : null);
            case FormatterValueType.Int16:
                return formatter.Format(short.TryParse(value, out var shortResult) ? (object)shortResult : null);
            case FormatterValueType.Int32:
                return formatter.Format(int.TryParse(value, out var intResult) ? (object)intResult : null);
            case FormatterValueType.Int64:
                return formatter.Format(long.TryParse(value, out var longResult) ? (object)longResult : null);
            case FormatterValueType.Single:
                return formatter.Format(float.TryParse(value, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out var floatResult) ? (object)floatResult : null);
            case FormatterValueType.Double:
                return formatter.Format(double.TryParse(value, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out var doubleResult) ? (object)doubleResult : null);
            case FormatterValueType.Decimal:
                return formatter.Format(decimal.TryParse(value, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out var decimalResult) ? (object)decimalResult : null);
            case FormatterValueType.DateTime:
                return formatter.Format(DateTime.TryParse(value, out var dateTimeResult) ? (object)dateTimeResult : null);
            case FormatterValueType.DateOnly:
                return formatter.Format(DateOnly.TryParse(value, out var dateOnlyResult) ? (object)dateOnlyResult : null);
            case FormatterValueType.TimeSpan:
                return formatter.Format(TimeSpan.TryParse(value, out var timeSpanResult) ? (object)timeSpanResult : null);
            case FormatterValueType.Guid:
                return formatter.Format(Guid.TryParse(value, out var guidResult) ? (object)guidResult : null);
            default:
                throw new ArgumentOutOfRangeException(nameof(valueType), valueType, "Unknown formatter value type.");
        }
    }

    private static IFormatterConfiguration GetFormatterConfiguration(WebViewFormatter formatter, IReadOnlyDictionary<string, WebViewReportParameter> parameters)
    {
        // No formatter means no configuration, which matches the String default chosen by the
        // callers.
        if (formatter == null)
            return null;

        // Each FormatterType picks the class its JSON configuration is read into, and several
        // types share one class: Percent uses the number configuration and Bool uses the String
        // one. Any type not listed here throws.
        return formatter.FormatterType switch
        {
            FormatterType.String => formatter.Configuration.ToObject<DefaultFormatterConfiguration>(),
            FormatterType.BinaryNumber
            or FormatterType.DecimalNumber => formatter.Configuration.ToObject<NumberFormatterConfiguration>(),
            FormatterType.Capacity => formatter.Configuration.ToObject<CapacityFormatterConfiguration>(),
            FormatterType.TimeInterval => formatter.Configuration.ToObject<DurationFormatterConfiguration>(),
            FormatterType.Label => formatter.Configuration.ToObject<StringFormatterConfiguration>(),
            FormatterType.Percent => formatter.Configuration.ToObject<NumberFormatterConfiguration>(),
            FormatterType.DateTime => formatter.Configuration.ToObject<DateTimeFormatterConfiguration>(),
            FormatterType.Bool => formatter.Configuration.ToObject<DefaultFormatterConfiguration>(),
            FormatterType.TimeSpan => formatter.Configuration.ToObject<TimeSpanFormatterConfiguration>(),
            FormatterType.Price => GetPriceFormatter(formatter.Configuration, parameters),
            _ => throw new ArgumentOutOfRangeException(nameof(formatter.FormatterType), formatter.FormatterType, "Unknown formatter type.")
        };

        // Completes a price configuration from report parameters; f is the parameter dictionary
        // passed in by the caller.
        PriceFormatterConfiguration GetPriceFormatter(JObject configuration, IReadOnlyDictionary<string, WebViewReportParameter> f)
        {
            var priceFormatterConfiguration = configuration.ToObject<PriceFormatterConfiguration>();

            // When the named parameter exists, its value becomes the suffix with a leading space,
            // so the value EUR gives " EUR". If the parameter is missing, the deserialized suffix
            // is left as it is.
            if (!string.IsNullOrEmpty(priceFormatterConfiguration.CurrencySymbolParameter)
                && f.TryGetValue(priceFormatterConfiguration.CurrencySymbolParameter, out var symbolParameter))
                priceFormatterConfiguration.ValueSuffix = $" {symbolParameter.Value}";

            // A multiplier already present in the configuration wins. Otherwise the named
            // parameter is parsed with invariant culture, so "0.5" sets 0.5, and text that cannot
            // be parsed leaves the multiplier null.
            if (priceFormatterConfiguration.PriceMultiplier is null
                && !string.IsNullOrEmpty(priceFormatterConfiguration.PriceMultiplierParameter)
                && f.TryGetValue(priceFormatterConfiguration.PriceMultiplierParameter, out var priceMultiplierParameter)
                && float.TryParse(priceMultiplierParameter.Value, CultureInfo.InvariantCulture, out var priceMultiplierValue))
                priceFormatterConfiguration.PriceMultiplier = priceMultiplierValue;

            return priceFormatterConfiguration;
        }
    }

    private static FormatterValueType GetValueType(string type)
    {
        // Names missing from the table, such as nullable or non-System types, fall back to String
        // so their values are formatted as text.
        if (!FormatterValueMapping.TryGetValue(type, out var valueType))
            return FormatterValueType.String;

        return valueType;
    }
}
