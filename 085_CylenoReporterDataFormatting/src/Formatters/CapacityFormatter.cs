using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// Reads the value in the configured unit and writes it in the largest unit that keeps it at one or
/// more, for example 1536 MB as "1.5 GB" and 0.5 GB as "512 MB".
/// </summary>
public class CapacityFormatter : ValueFormatter<CapacityFormatterConfiguration>
{
	private const double UnitStep = 1024;
	private const int DefaultDecimalPlaces = 2;
	private static readonly string[] UnitNames = Enum.GetNames<CapacityUnits>();

	public CapacityFormatter(FormatterValueType valueType, CapacityFormatterConfiguration configuration, CultureInfo culture)
		: base(FormatterType.Capacity, valueType, configuration, culture)
	{
	}

	protected override string FormatValue(object value)
	{
		var size = ToDouble(value);
		var unit = (int)Configuration.CapacityUnits;
		while (Math.Abs(size) >= UnitStep && unit < UnitNames.Length - 1)
		{
			size /= UnitStep;
			unit++;
		}
		while (size != 0 && Math.Abs(size) < 1 && unit > 0)
		{
			size *= UnitStep;
			unit--;
		}
		var rounded = Math.Round(size, Configuration.DecimalPlaces ?? DefaultDecimalPlaces, Configuration.Rounding);
		return rounded.ToString(NumberFormat(Configuration.DecimalPlaces), Culture) + " " + UnitNames[unit];
	}
}
