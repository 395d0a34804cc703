/*
 * Extension methods that unwrap a Json.NET token into a CLR value, choosing the target type from a
 * FormatterValueType. GetObjectFormatterValue uses the formatter's own value type and passes the
 * result straight to Format, while GetObjectValue returns the value boxed. In both, a null token
 * reference yields null instead of throwing, and a value type not listed raises
 * ArgumentOutOfRangeException.
 */
using System;
using Newtonsoft.Json.Linq;
using Cyleno.Reporter.DataFormatting.Enums;
using Cyleno.Reporter.DataFormatting.Interfaces;

#pragma warning disable CS1591

namespace Cyleno.Reporter.DataFormatting.Extensions.NewtonsoftAdapters;

public static class JTokenValueConverter
{
	public static string GetObjectFormatterValue(this JToken propertyValue, IValueFormatter valueFormatter)
	{
		// The formatter's declared value type decides the conversion, not the token's JSON type,
		// so a token that cannot be converted fails inside Json.NET's Value call.
		switch (valueFormatter.FormatterValueType)
		{
			case FormatterValueType.Char:
				// The null-conditional makes each conversion nullable, so a null token hands null
				// to Format.
				return valueFormatter.Format(propertyValue?.Value<char>());
			case FormatterValueType.String:
				return valueFormatter.Format(propertyValue?.Value<string>());
			case FormatterValueType.Boolean:
				return valueFormatter.Format(propertyValue?.Value<bool>());
			case FormatterValueType.Byte:
				return valueFormatter.Format(propertyValue?.Value<byte>());
			case FormatterValueType.Short:
				return valueFormatter.Format(propertyValue?.Value<short>());
			case FormatterValueType.Int:
				return valueFormatter.Format(propertyValue?.Value<int>());
			case FormatterValueType.Long:
				return valueFormatter.Format(propertyValue?.Value<long>());
			case FormatterValueType.Single:
				return valueFormatter.Format(propertyValue?.Value<float>());
			case FormatterValueType.Double:
				return valueFormatter.Format(propertyValue?.Value<double>());
			case FormatterValueType.Decimal:
				return valueFormatter.Format(propertyValue?.Value<decimal>());
			case FormatterValueType.DateTime:
				return valueFormatter.Format(propertyValue?.Value<DateTime>());
			case FormatterValueType.DateOnly:
				// DateOnly.FromDateTime cannot be reached through the null-conditional, so the
				// null check is explicit; the token is read as a DateTime and its time of day is
				// dropped.
				return valueFormatter.Format(propertyValue != null ? DateOnly.FromDateTime(propertyValue.Value<DateTime>()) : null);
			case FormatterValueType.Guid:
				// Guid and TimeSpan tokens are read as text and parsed. Text that fails to parse
				// becomes null rather than an error, and so does a null token, because TryParse
				// returns false for null.
				return valueFormatter.Format(Guid.TryParse(propertyValue?.Value<string>(), out var guid) ? guid : null);
			case FormatterValueType.TimeSpan:
				return valueFormatter.Format(TimeSpan.TryParse(propertyValue?.Value<string>(), out var time) ? time : null);
		}
		// Reached only when no case matches, since every case returns.
		throw new ArgumentOutOfRangeException(nameof(valueFormatter.FormatterValueType), valueFormatter.FormatterValueType, "Unknown formatter value type.");
	}

	// Cannot unwrap value of JToken using an unknown type.
	// Therefore, method should provide the type of value explicitly.
	public static object GetObjectValue(this JToken propertyValue, FormatterValueType valueType)
	{
		// Each case returns a nullable that is then boxed: a token holding 5 read as Int comes
		// back as a boxed int 5, and a null token comes back as null.
		switch (valueType)
		{
			case FormatterValueType.Char:
				return propertyValue?.Value<char>();
			case FormatterValueType.String:
				return propertyValue?.Value<string>();
			case FormatterValueType.Boolean:
				return propertyValue?.Value<bool>();
			case FormatterValueType.Byte:
				return propertyValue?.Value<byte>();
			case FormatterValueType.Short:
				return propertyValue?.Value<short>();
			case FormatterValueType.Int:
				return propertyValue?.Value<int>();
			case FormatterValueType.Long:
				return propertyValue?.Value<long>();
			case FormatterValueType.Single:
				return propertyValue?.Value<float>();
			case FormatterValueType.Double:
				return propertyValue?.Value<double>();
			case FormatterValueType.Decimal:
				return propertyValue?.Value<decimal>();
			case FormatterValueType.DateTime:
				return propertyValue?.Value<DateTime>();
			case FormatterValueType.DateOnly:
				// The same date handling as in GetObjectFormatterValue: an explicit null check,
				// then the time of day is dropped.
				return propertyValue != null ? DateOnly.FromDateTime(propertyValue.Value<DateTime>()) : null;
			case FormatterValueType.TimeSpan:
				// Parsing failures, like a null token, produce null instead of an exception.
				return TimeSpan.TryParse(propertyValue?.Value<string>(), out var time) ? time : null;
			case FormatterValueType.Guid:
				return Guid.TryParse(propertyValue?.Value<string>(), out var guid) ? guid : null;
			default:
				throw new ArgumentOutOfRangeException(nameof(valueType), valueType, "Unknown formatter value type.");
		}
	}
}
