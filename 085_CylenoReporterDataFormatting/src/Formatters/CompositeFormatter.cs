using Cyleno.Reporter.DataFormatting.Enums;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// Formats a value column with a formatter chosen per row by a format column: the format column's
/// formatted text is the key into the value formatters, and the value column's own formatter is
/// used for keys without an entry.
/// </summary>
public class CompositeFormatter : IValueFormatter
{
	private readonly IValueFormatter _formatFormatter;
	private readonly IValueFormatter _valueFormatter;
	private readonly IReadOnlyDictionary<string, IValueFormatter> _valueFormatters;

	public CompositeFormatter(
		KeyValuePair<string, IValueFormatter> formatColumnFormatter,
		KeyValuePair<string, IValueFormatter> valueColumnFormatter,
		IReadOnlyDictionary<string, IValueFormatter> valueFormatters)
	{
		FormatPropertyName = formatColumnFormatter.Key;
		_formatFormatter = formatColumnFormatter.Value;
		ValuePropertyName = valueColumnFormatter.Key;
		_valueFormatter = valueColumnFormatter.Value;
		_valueFormatters = valueFormatters;
	}

	public string FormatPropertyName { get; }

	public string ValuePropertyName { get; }

	public FormatterType FormatterType => FormatterType.Composite;

	/// <summary>
	/// The type of the format column, whose values this formatter receives first.
	/// </summary>
	public FormatterValueType FormatterValueType => _formatFormatter.FormatterValueType;

	/// <summary>
	/// Formats a format column value into the key that selects the value formatter.
	/// </summary>
	public string Format(object value) => _formatFormatter.Format(value);

	public IValueFormatter GetFormatter(string key) =>
		key != null && _valueFormatters.TryGetValue(key, out var formatter) ? formatter : _valueFormatter;
}
