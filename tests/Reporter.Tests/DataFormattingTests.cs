using System;
using System.Buffers;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;
using Cyleno.Reporter.DataFormatting.Exceptions;
using Cyleno.Reporter.DataFormatting.Extensions.NetObjectAdapters;
using Cyleno.Reporter.DataFormatting.Extensions.NewtonsoftAdapters;
using Cyleno.Reporter.DataFormatting.Extensions.SystemTextAdapters;
using Cyleno.Reporter.DataFormatting.Formatters;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Reporter.Tests;

public class DataFormattingTests
{
	/// <summary>
	/// en-US fixes "," as the group separator and "." as the decimal point in every expected
	/// string.
	/// </summary>
	private static readonly FormatterFactory Factory = new(CultureInfo.GetCultureInfo("en-US"));

	private static IValueFormatter Create(FormatterType type, FormatterValueType valueType, IFormatterConfiguration settings = null, bool invariant = false) =>
		Factory.CreateFormatterFromConfiguration(new CreateFormatterConfiguration
		{
			FormatterType = type,
			FormatterValueType = valueType,
			FormatterConfiguration = settings
		}, invariant);

	private class JobRow
	{
		public string Name { get; set; }
		public long Size { get; set; }
		public double Used { get; set; }
		public int Duration { get; set; }
		public int Status { get; set; }
		public DateTime LastRun { get; set; }
		public bool Enabled { get; set; }
		public TimeSpan Window { get; set; }
		public decimal Cost { get; set; }
		public double Count { get; set; }
		public string Note { get; set; }
	}

	[Fact]
	public void ObjectFormatter_FormatsEveryKindOfReportValue()
	{
		var formatters = new Dictionary<string, IValueFormatter>
		{
			["Size"] = Create(FormatterType.Capacity, FormatterValueType.Int64, new CapacityFormatterConfiguration { CapacityUnits = CapacityUnits.MB }),
			["Used"] = Create(FormatterType.Percent, FormatterValueType.Double, new NumberFormatterConfiguration { DecimalPlaces = 1 }),
			["Duration"] = Create(FormatterType.TimeInterval, FormatterValueType.Int32),
			["Status"] = Create(FormatterType.Label, FormatterValueType.Int32,
				new StringFormatterConfiguration { Labels = new() { ["0"] = "Success", ["1"] = "Failed" } }),
			["LastRun"] = Create(FormatterType.DateTime, FormatterValueType.DateTime, new DateTimeFormatterConfiguration { Format = "yyyy-MM-dd HH:mm" }),
			["Enabled"] = Create(FormatterType.Bool, FormatterValueType.Bool),
			["Window"] = Create(FormatterType.TimeSpan, FormatterValueType.TimeSpan),
			["Cost"] = Create(FormatterType.Price, FormatterValueType.Decimal, new PriceFormatterConfiguration { PriceMultiplier = 0.5f, ValueSuffix = " EUR" }),
			["Count"] = Create(FormatterType.DecimalNumber, FormatterValueType.Double),
			["Name"] = Create(FormatterType.String, FormatterValueType.String, new DefaultFormatterConfiguration { ValueSuffix = "!" }),
		};
		var row = new JobRow
		{
			Name = "Job", Size = 1536, Used = 42.26, Duration = 3725, Status = 1, LastRun = new DateTime(2024, 5, 6, 7, 8, 0),
			Enabled = true, Window = new TimeSpan(1, 2, 3, 4), Cost = 2469, Count = 12345.678, Note = null
		};

		using var result = new ObjectFormatter(typeof(JobRow), formatters).FormatObject(row);

		// Keys follow property declaration order and include Note, which has no formatter.
		Assert.Equal(new[] { "Name", "Size", "Used", "Duration", "Status", "LastRun", "Enabled", "Window", "Cost", "Count", "Note" }, result.Keys);
		// Worked values: 1536 MB shows as 1.5 GB, and 42.26 at one place shows as 42.3%. 3725 s
		// shows as 1h 2m 5s. The price is 2469 × 0.5 = 1234.5 plus the suffix. 12345.678 gets two
		// places by default, and the null Note gives "".
		Assert.Equal(new[] { "Job!", "1.5 GB", "42.3%", "1h 2m 5s", "Failed", "2024-05-06 07:08", "True", "1.02:03:04", "1,234.50 EUR", "12,345.68", "" },
			result.Values);
	}

	/// <summary>
	/// 1023 B stays in bytes and 2^30 B is exactly 1 GB. 0.5 GB scales down to 512 MB. With 0
	/// places, 2.5 KB goes to 2 with ToEven and to 3 with AwayFromZero. PB is the top unit, so 4096
	/// PB stays PB.
	/// </summary>
	[Theory]
	[InlineData(CapacityUnits.B, 1023, null, MidpointRounding.ToEven, "1,023 B")]
	[InlineData(CapacityUnits.B, 1073741824, null, MidpointRounding.ToEven, "1 GB")]
	[InlineData(CapacityUnits.GB, 0.5, null, MidpointRounding.ToEven, "512 MB")]
	[InlineData(CapacityUnits.KB, 2.5, 0, MidpointRounding.ToEven, "2 KB")]
	[InlineData(CapacityUnits.KB, 2.5, 0, MidpointRounding.AwayFromZero, "3 KB")]
	[InlineData(CapacityUnits.PB, 4096, 0, MidpointRounding.ToEven, "4,096 PB")]
	public void Capacity_ScalesToFittingUnitAndRoundsAsConfigured(CapacityUnits unit, double value, int? places, MidpointRounding rounding, string expected)
	{
		var formatter = Create(FormatterType.Capacity, FormatterValueType.Double,
			new CapacityFormatterConfiguration { CapacityUnits = unit, DecimalPlaces = places, Rounding = rounding });

		Assert.Equal(expected, formatter.Format(value));
	}

	[Fact]
	public void InvariantFormatter_WritesNumbersWithoutGroupSeparators()
	{
		Assert.Equal("1,234.5", Create(FormatterType.BinaryNumber, FormatterValueType.Double).Format(1234.5));
		Assert.Equal("1234.5", Create(FormatterType.BinaryNumber, FormatterValueType.Double, invariant: true).Format(1234.5));
		// Invariant prices keep two decimals and drop the group separator.
		Assert.Equal("1234.50", Create(FormatterType.Price, FormatterValueType.Decimal, invariant: true).Format(1234.5m));
	}

	private class SummaryRow
	{
		public string Format;
		public double Value;
	}

	[Fact]
	public void Composite_FormatsValueWithFormatterPickedByFormatColumn()
	{
		var composite = new CompositeFormatter(
			KeyValuePair.Create("Format", Create(FormatterType.String, FormatterValueType.String)),
			KeyValuePair.Create("Value", Create(FormatterType.BinaryNumber, FormatterValueType.Double)),
			new Dictionary<string, IValueFormatter>
			{
				["capacity"] = Create(FormatterType.Capacity, FormatterValueType.Double),
				["percent"] = Create(FormatterType.Percent, FormatterValueType.Double)
			});
		var formatter = new ObjectFormatter(typeof(SummaryRow), new Dictionary<string, IValueFormatter> { ["Format"] = composite });

		string Cell(string format) => formatter.FormatObject(new SummaryRow { Format = format, Value = 2048 })["Format"];

		// The Format column picks the formatter for Value: 2048 as capacity is 2 KB. Percent does
		// not multiply by 100. An unknown key falls back to the default Value formatter.
		Assert.Equal("2 KB", Cell("capacity"));
		Assert.Equal("2,048%", Cell("percent"));
		Assert.Equal("2,048", Cell("other"));
	}

	[Fact]
	public void JTokenConverter_UnwrapsTokensIntoTheFormattersValueType()
	{
		var row = JObject.Parse("""{ "size": 2048, "at": "2024-05-06T07:08:00", "id": "not a guid" }""");

		// 2048 in KB units is 2 MB.
		Assert.Equal("2 MB", row["size"].GetObjectFormatterValue(
			Create(FormatterType.Capacity, FormatterValueType.Int32, new CapacityFormatterConfiguration { CapacityUnits = CapacityUnits.KB })));
		Assert.Equal("5/6/2024", row["at"].GetObjectFormatterValue(
			Create(FormatterType.DateTime, FormatterValueType.DateTime, new DateTimeFormatterConfiguration { Format = "d" })));
		// A string that does not parse as a Guid formats as an empty string, not an error.
		Assert.Equal("", row["id"].GetObjectFormatterValue(Create(FormatterType.String, FormatterValueType.Guid)));
	}

	[Fact]
	public void JsonElementFormatter_FormatsSelectedPropertiesWithInvariantColumns()
	{
		using var document = JsonDocument.Parse("""{ "name": "vm1", "used": 1234.5, "skip": 1 }""");
		var used = Create(FormatterType.BinaryNumber, FormatterValueType.Double);
		var formatter = new JsonElementFormatter(
			new Dictionary<string, IValueFormatter> { ["used"] = used },
			new Dictionary<string, IValueFormatter> { ["used"] = Create(FormatterType.BinaryNumber, FormatterValueType.Double, invariant: true) },
			selectedProperties: ["name", "used", "missing", "skip"],
			omitProperties: ["skip"],
			valuesPool: ArrayPool<string>.Shared);

		var result = formatter.FormatObject(document.RootElement);

		// Keys follow selectedProperties order, and a missing property yields "". Omitted
		// properties are dropped. Each invariant formatter adds a "_invariant" column at the end.
		Assert.Equal(new[] { "name", "used", "missing", "used_invariant" }, result.Keys);
		Assert.Equal(new[] { "vm1", "1,234.5", "", "1234.5" }, result.Values);
		result.Dispose();
		// After Dispose the values can no longer be read.
		Assert.Throws<ObjectDisposedException>(() => result.Values.ToList());
	}

	private class BadRow
	{
		public string Size { get; set; }
	}

	[Fact]
	public void BadValues_FailWithTheLibrarysExceptions()
	{
		var formatters = new Dictionary<string, IValueFormatter> { ["Size"] = Create(FormatterType.Capacity, FormatterValueType.String) };

		// A failing property is wrapped with its name and value, keeping the formatter error as
		// the inner exception.
		var error = Assert.Throws<PropertyFormatterException>(() => new ObjectFormatter(typeof(BadRow), formatters).FormatObject(new BadRow { Size = "abc" }));
		Assert.IsType<InappropriateFormatterException>(error.InnerException);
		Assert.Contains("\"Size\" with value \"abc\"", error.Message);

		Assert.Throws<InappropriateFormatterException>(() => Create(FormatterType.DateTime, FormatterValueType.DateTime).Format(42));
		// A Composite formatter cannot be created from configuration.
		Assert.Throws<ArgumentOutOfRangeException>(() => Create(FormatterType.Composite, FormatterValueType.String));
	}
}
