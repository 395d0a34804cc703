using System.Text.Json;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Extensions.SystemTextAdapters;

/// <summary>
/// Unwraps a JsonElement into the CLR type named by FormatterValueType, like JTokenValueConverter
/// does for Newtonsoft tokens.
/// </summary>
public static class JElementValueConverter
{
	/// <summary>
	/// A JSON null and a missing property (the default element) give null. Guid and TimeSpan are
	/// read from text, and text that does not parse gives null.
	/// </summary>
	public static object GetObjectValue(this JsonElement propertyValue, FormatterValueType valueType)
	{
		if (propertyValue.ValueKind is JsonValueKind.Undefined or JsonValueKind.Null)
		{
			return null;
		}

		switch (valueType)
		{
			case FormatterValueType.Char:
				return propertyValue.GetString()![0];
			case FormatterValueType.String:
				// Numbers and booleans are given as their JSON text, as Newtonsoft's Value<string>() does.
				return propertyValue.ValueKind == JsonValueKind.String ? propertyValue.GetString() : propertyValue.GetRawText();
			case FormatterValueType.Boolean:
				return propertyValue.GetBoolean();
			case FormatterValueType.Byte:
				return propertyValue.GetByte();
			case FormatterValueType.Short:
				return propertyValue.GetInt16();
			case FormatterValueType.Int:
				return propertyValue.GetInt32();
			case FormatterValueType.Long:
				return propertyValue.GetInt64();
			case FormatterValueType.Single:
				return propertyValue.GetSingle();
			case FormatterValueType.Double:
				return propertyValue.GetDouble();
			case FormatterValueType.Decimal:
				return propertyValue.GetDecimal();
			case FormatterValueType.DateTime:
				return propertyValue.GetDateTime();
			case FormatterValueType.DateOnly:
				return DateOnly.FromDateTime(propertyValue.GetDateTime());
			case FormatterValueType.TimeSpan:
				return TimeSpan.TryParse(propertyValue.GetString(), out var time) ? time : null;
			case FormatterValueType.Guid:
				return Guid.TryParse(propertyValue.GetString(), out var guid) ? guid : null;
			default:
				throw new ArgumentOutOfRangeException(nameof(valueType), valueType, "Unknown formatter value type.");
		}
	}
}
