using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// Writes True or False; numbers count as true when not zero, and text must read "true" or "false".
/// </summary>
public class BoolFormatter : ValueFormatter<DefaultFormatterConfiguration>
{
	public BoolFormatter(FormatterValueType valueType, DefaultFormatterConfiguration configuration, CultureInfo culture)
		: base(FormatterType.Bool, valueType, configuration, culture)
	{
	}

	protected override string FormatValue(object value) =>
		Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? bool.TrueString : bool.FalseString;
}
