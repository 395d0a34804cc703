using System.Buffers;
using System.Linq;
using System.Text.Json;
using Cyleno.Reporter.DataFormatting.Exceptions;
using Cyleno.Reporter.DataFormatting.Formatters;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Extensions.SystemTextAdapters;

/// <summary>
/// Formats the properties of JSON rows, like ObjectFormatter does for .NET objects. A property with
/// an invariant formatter also gets an extra column, named with InvariantPropertySuffix.
/// </summary>
public class JsonElementFormatter
{
	public const string InvariantPropertySuffix = "_invariant";

	private readonly IReadOnlyDictionary<string, IValueFormatter> _formatters;
	private readonly IReadOnlyDictionary<string, IValueFormatter> _invariantFormatters;
	private readonly HashSet<string> _omitProperties;
	private readonly ArrayPool<string>? _valuesPool;
	private readonly string[]? _selectedProperties;
	private readonly string[]? _selectedKeys;

	/// <summary>
	/// With selected properties, every row gets those columns in that order (a missing property is
	/// empty text); without them, each row's own properties in document order. Omitted properties
	/// are left out in both cases. Values arrays come from valuesPool when given and go back to it
	/// when the formatted row is disposed.
	/// </summary>
	public JsonElementFormatter(
		IReadOnlyDictionary<string, IValueFormatter> formatters,
		IReadOnlyDictionary<string, IValueFormatter> invariantFormatters,
		string[] selectedProperties,
		string[] omitProperties,
		ArrayPool<string>? valuesPool = null)
	{
		ArgumentNullException.ThrowIfNull(formatters, nameof(formatters));
		ArgumentNullException.ThrowIfNull(invariantFormatters, nameof(invariantFormatters));
		_formatters = formatters;
		_invariantFormatters = invariantFormatters;
		_omitProperties = new HashSet<string>(omitProperties ?? Array.Empty<string>(), StringComparer.Ordinal);
		_valuesPool = valuesPool;
		if (selectedProperties is { Length: > 0 })
		{
			_selectedProperties = selectedProperties.Where(p => !_omitProperties.Contains(p)).ToArray();
			_selectedKeys = GetKeys(_selectedProperties);
		}
	}

	public IFormattedObject FormatObject(JsonElement element)
	{
		var properties = _selectedProperties ?? element.EnumerateObject()
			.Select(p => p.Name)
			.Where(p => !_omitProperties.Contains(p))
			.ToArray();
		var keys = _selectedKeys ?? GetKeys(properties);
		var values = _valuesPool?.Rent(keys.Length) ?? new string[keys.Length];
		var index = 0;
		foreach (var property in properties)
		{
			values[index++] = FormatProperty(element, property, _formatters);
		}
		foreach (var property in properties.Where(_invariantFormatters.ContainsKey))
		{
			values[index++] = FormatProperty(element, property, _invariantFormatters);
		}
		return new FormattedObject(keys, values, StringComparison.Ordinal, _valuesPool);
	}

	private string[] GetKeys(string[] properties) => properties
		.Concat(properties.Where(_invariantFormatters.ContainsKey).Select(p => p + InvariantPropertySuffix))
		.ToArray();

	/// <summary>
	/// A property without a formatter is shown as its JSON text. Reading and formatting failures are
	/// wrapped with the property name and value.
	/// </summary>
	private static string FormatProperty(JsonElement element, string property, IReadOnlyDictionary<string, IValueFormatter> formatters)
	{
		var value = GetProperty(element, property);
		if (!formatters.TryGetValue(property, out var formatter))
		{
			return value.ValueKind switch
			{
				JsonValueKind.String => value.GetString(),
				JsonValueKind.Undefined or JsonValueKind.Null => string.Empty,
				_ => value.GetRawText()
			};
		}

		try
		{
			if (formatter is CompositeFormatter composite)
			{
				// The format property's text picks the formatter of the value property.
				var selected = composite.GetFormatter(composite.Format(value.GetObjectValue(composite.FormatterValueType)));
				value = GetProperty(element, composite.ValuePropertyName);
				return selected.Format(value.GetObjectValue(selected.FormatterValueType));
			}
			return formatter.Format(value.GetObjectValue(formatter.FormatterValueType));
		}
		catch (Exception e)
		{
			throw new PropertyFormatterException(property, value, e);
		}
	}

	private static JsonElement GetProperty(JsonElement element, string property)
	{
		element.TryGetProperty(property, out var value);
		return value;
	}
}
