using System.Globalization;
using Cyleno.Reporter.DataFormatting.Enums;
using Cyleno.Reporter.DataFormatting.Exceptions;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// Common part of the formatters: null gives empty text, any other value is formatted and gets the
/// configured suffix. A value the formatter cannot read fails with InappropriateFormatterException.
/// </summary>
public abstract class ValueFormatter<TConfiguration> : IValueFormatter where TConfiguration : IFormatterConfiguration
{
	/// <summary>
	/// Used when no decimal places are set: group separators and up to two decimals.
	/// </summary>
	private const string DefaultNumberFormat = "#,0.##";
	private const string InvariantNumberFormat = "0.##";

	protected ValueFormatter(FormatterType formatterType, FormatterValueType valueType, TConfiguration configuration, CultureInfo culture)
	{
		FormatterType = formatterType;
		FormatterValueType = valueType;
		Configuration = configuration;
		Culture = culture;
	}

	public FormatterType FormatterType { get; }

	public FormatterValueType FormatterValueType { get; }

	protected TConfiguration Configuration { get; }

	protected CultureInfo Culture { get; }

	public string Format(object value)
	{
		if (value == null)
		{
			return string.Empty;
		}

		string text;
		try
		{
			text = FormatValue(value);
		}
		catch (Exception e) when (e is InvalidCastException or FormatException or OverflowException)
		{
			throw new InappropriateFormatterException(FormatterType, FormatterValueType, value, e);
		}
		return text + Configuration.ValueSuffix;
	}

	protected abstract string FormatValue(object value);

	/// <summary>
	/// Text is read as written by programs (invariant culture), not in the report's culture.
	/// </summary>
	protected static double ToDouble(object value) => Convert.ToDouble(value, CultureInfo.InvariantCulture);

	protected static decimal ToDecimal(object value) => Convert.ToDecimal(value, CultureInfo.InvariantCulture);

	/// <summary>
	/// The invariant culture writes no group separators, so programs can parse the number back.
	/// </summary>
	protected string NumberFormat(int? decimalPlaces)
	{
		var invariant = Culture.Equals(CultureInfo.InvariantCulture);
		return decimalPlaces is { } places
			? (invariant ? "F" : "N") + places
			: invariant ? InvariantNumberFormat : DefaultNumberFormat;
	}

	protected Exception Inappropriate(object value) => new InappropriateFormatterException(FormatterType, FormatterValueType, value);
}
