using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// Builds formatters that write in the report's culture, or in the invariant culture on request.
/// Missing settings, or settings of another formatter kind, count as the defaults.
/// </summary>
public class FormatterFactory : IFormatterFactory
{
	private readonly CultureInfo _culture;

	public FormatterFactory(CultureInfo culture)
	{
		_culture = culture;
	}

	public IValueFormatter CreateFormatterFromConfiguration(CreateFormatterConfiguration configuration, bool invariantFormatter = false)
	{
		// The invariant culture gives output that does not depend on the report's language.
		var culture = invariantFormatter ? CultureInfo.InvariantCulture : _culture;
		var valueType = configuration.FormatterValueType;
		var settings = configuration.FormatterConfiguration;
		// BinaryNumber and DecimalNumber share NumberFormatter, which is given the kind so it can
		// tell them apart. Percent reuses the number settings.
		return configuration.FormatterType switch
		{
			FormatterType.String => new StringFormatter(valueType, Settings<DefaultFormatterConfiguration>(settings), culture),
			FormatterType.BinaryNumber or FormatterType.DecimalNumber =>
				new NumberFormatter(configuration.FormatterType, valueType, Settings<NumberFormatterConfiguration>(settings), culture),
			FormatterType.Capacity => new CapacityFormatter(valueType, Settings<CapacityFormatterConfiguration>(settings), culture),
			FormatterType.TimeInterval => new DurationFormatter(valueType, Settings<DurationFormatterConfiguration>(settings), culture),
			FormatterType.Label => new LabelFormatter(valueType, Settings<StringFormatterConfiguration>(settings), culture),
			FormatterType.Percent => new PercentFormatter(valueType, Settings<NumberFormatterConfiguration>(settings), culture),
			FormatterType.DateTime => new DateTimeFormatter(valueType, Settings<DateTimeFormatterConfiguration>(settings), culture),
			FormatterType.Bool => new BoolFormatter(valueType, Settings<DefaultFormatterConfiguration>(settings), culture),
			FormatterType.TimeSpan => new TimeSpanFormatter(valueType, Settings<TimeSpanFormatterConfiguration>(settings), culture),
			FormatterType.Price => new PriceFormatter(valueType, Settings<PriceFormatterConfiguration>(settings), culture),
			_ => throw new ArgumentOutOfRangeException(nameof(configuration.FormatterType), configuration.FormatterType, "Unknown formatter type.")
		};
	}

	/// <summary>
	/// Null settings, or settings of another type, are not an error. They are replaced by new T():
	/// a DateTime formatter given number settings runs with a fresh DateTimeFormatterConfiguration.
	/// </summary>
	private static T Settings<T>(IFormatterConfiguration configuration) where T : IFormatterConfiguration, new() =>
		configuration is T settings ? settings : new T();
}
