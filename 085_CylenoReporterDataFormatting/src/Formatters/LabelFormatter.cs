using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// Shows the configured label of a raw value, such as "Success" for 0; other values are shown as
/// they are.
/// </summary>
public class LabelFormatter : ValueFormatter<StringFormatterConfiguration>
{
	public LabelFormatter(FormatterValueType valueType, StringFormatterConfiguration configuration, CultureInfo culture)
		: base(FormatterType.Label, valueType, configuration, culture)
	{
	}

	protected override string FormatValue(object value)
	{
		var key = Convert.ToString(value, CultureInfo.InvariantCulture);
		return Configuration.Labels != null && Configuration.Labels.TryGetValue(key, out var label)
			? label
			: Convert.ToString(value, Culture);
	}
}
