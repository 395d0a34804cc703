using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.DataFormatting.Extensions.SystemTextAdapters;
using Cyleno.Reporter.DataFormatting.Formatters;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;
using Cyleno.Reporter.ReportProcessing.Rendering;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Table;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Extensions;
using MelneRio.Reporter.DocGen.Interfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// xUnit creates an instance per test, so each test writes into its own temporary directory,
/// removed recursively afterwards.
/// </summary>
public class ReportProcessingTests : IDisposable
{
	private readonly string _dir = Directory.CreateTempSubdirectory("report-processing-tests-").FullName;

	public void Dispose() => Directory.Delete(_dir, true);

	/// <summary>Stands in for a service interface: each call goes to the handler named after the method.</summary>
	public class Fake<T> : DispatchProxy
	{
		/// <summary>
		/// Handlers are keyed by method name only, so overloads share one, and property getters
		/// appear as "get_Name". Any method without a handler throws NotSupportedException naming
		/// it.
		/// </summary>
		private Dictionary<string, Func<object?[], object?>> _handlers = new();

		public static T Of(Dictionary<string, Func<object?[], object?>> handlers)
		{
			// DispatchProxy builds the proxy through a parameterless constructor, so the handlers
			// are assigned after creation. T must be an interface.
			var proxy = Create<T, Fake<T>>();
			((Fake<T>)(object)proxy!)._handlers = handlers;
			return proxy;
		}

		protected override object? Invoke(MethodInfo? method, object?[]? args) =>
			_handlers.TryGetValue(method!.Name, out var handler) ? handler(args!) : throw new NotSupportedException(method.Name);
	}

	/// <summary>
	/// Only rows with section_id 1 belong to the table's section, so the last row must never reach
	/// the output.
	/// </summary>
	public record Job(int section_id, string Name, string Repository, double SizeGb);

	/// <summary>
	/// The sizes exercise the formatter at one decimal place: 1234.5 gains a thousands separator
	/// and so needs CSV quoting, 20 gains ".0", and 3.04 rounds to 3.0.
	/// </summary>
	internal static readonly Job[] Jobs =
	[
		new(1, "Daily", "Main", 1234.5),
		new(1, "Weekly", "Main", 20),
		new(1, "Archive", "Tape", 3.04),
		new(2, "Other section", "Main", 1),
	];

	private const string Template = """
	{
	  "name": "Jobs", "uid": "6d0c4d38-2f1e-4a5b-9c1d-8e7f6a5b4c3d",
	  "dataSets": [{
	    "name": "jobs",
	    "fields": [{ "name": "Name", "type": "System.String" }, { "name": "Repository", "type": "System.String" }, { "name": "SizeGb", "type": "System.Double" }],
	    "query": { "commandType": "StoredProcedure", "commandText": "reports.jobs",
	      "queryParameters": [{ "name": "@From", "value": "=Parameters!From.Value" }, { "name": "@Repository", "value": "=Parameters!Repository.Value" }, { "name": "@Limit", "value": "10" }] }
	  }],
	  "sections": [
	    { "id": "jobsTable", "type": "Table", "data": { "label": "Backup jobs", "dataSet": "jobs", "sectionId": 1,
	      "defaultSorting": [{ "property": "SizeGb", "direction": "descending" }],
	      "columns": [
	        { "field": "Name", "label": "Job" },
	        { "field": "Repository", "label": "Repository" },
	        { "field": "SizeGb", "label": "Size", "align": "Right", "formatter": { "formatterType": "BinaryNumber", "configuration": { "decimalPlaces": 1 } } }] } },
	    { "id": "description", "type": "Description" },
	    { "id": "name", "type": "Name" }
	  ]
	}
	""";

	internal static ReportDto Report(WebViewLayoutInfo? layout = null, params ReportParameterDto[] parameters) => new()
	{
		Id = 7,
		ReportDisplayName = "Backup jobs overview",
		ReportDescription = "Jobs by size",
		ReportTemplateData = Template,
		ReportLayout = layout!,
		Parameters = parameters.ToList(),
	};

	internal static WebViewReport MakeReport(ReportDto dto)
	{
		// The 120-minute offset is the one subtracted from calendar dates below, and the en-US
		// culture gives the comma separator in "1,234.5".
		var formatting = Fake<IReportsFormattingService>.Of(new()
		{
			["GetFormatterFactory"] = _ => new FormatterFactory(CultureInfo.GetCultureInfo("en-US")),
			["GetTimezoneOffset"] = _ => 120,
			["Is24TimeFormat"] = _ => true,
		});
		var banners = new BannersConfiguration(new LicenseBannerSettingsInfo(), ClassifiedDataBannerSettingsInfo.Empty, BackupBannerSettingsInfo.Empty);
		// An encoded bitmap gives the configuration real PNG bytes for the branding image.
		using var branding = new SkiaSharp.SKBitmap(40, 10);
		branding.Erase(SkiaSharp.SKColors.Teal);
		var png = SkiaSharp.SKImage.FromBitmap(branding).Encode(SkiaSharp.SKEncodedImageFormat.Png, 100).ToArray();
		var configuration = new WebViewReportConfiguration(dto, [], [], banners, null!, null!, png);
		return new WebViewReport(formatting, configuration, ["backup"]);
	}

	/// <summary>
	/// What the data service does with the store: 099 applies the section's query (grouped rows
	/// sorted by their groups first) and the rows are read forward as JSON, like the service's reader.
	/// </summary>
	private static IEnumerable<JsonElement> Query(SortAndFindQuery query, IEnumerable<Grouping>? groupBy = null)
	{
		// Group sorts come before the section's own sort, so rows of one group arrive together.
		// The rows are materialized before the first one is yielded.
		var groupSort = (groupBy ?? []).Select(g => new SortExpression { Property = g.Property, Direction = g.Sorting });
		var ordered = new SortAndFindQuery { Filter = query.Filter, Sort = groupSort.Concat(query.Sort).ToArray() };
		foreach (var job in Jobs.AsQueryable().ApplyQuery(ordered).ToArray())
		{
			// System.Text.Json keeps the record's property names as declared, section_id included.
			yield return JsonSerializer.SerializeToElement(job);
		}
	}

	private WebViewRenderer MakeRenderer(WebViewReport report)
	{
		var dataSources = Fake<IWebViewDataSourceService>.Of(new()
		{
			["GetWebViewReportDataSource"] = a =>
			{
				// The argument positions must match the interface's parameter order. A shift shows
				// up as an InvalidCastException.
				var info = (WebViewDataSetInfo)a[1]!;
				var formatter = new JsonElementFormatter((IReadOnlyDictionary<string, IValueFormatter>)a[2]!,
					ImmutableDictionary<string, IValueFormatter>.Empty, info.ColumnKeys, [], System.Buffers.ArrayPool<string>.Shared);
				return Task.FromResult<IDataSource>(new FormattedObjectSource(info.DataSetName, info.ColumnNames,
					Query((SortAndFindQuery)a[3]!).Select(formatter.FormatObject)));
			},
			["GetWebViewReportDataSourceGroup"] = a =>
			{
				var info = (WebViewDataSetInfo)a[1]!;
				var groupBy = (ICollection<Grouping>)a[3]!;
				return Task.FromResult<IDataSourceGroup>(GroupDataReader.CreateGroupDataCollection(Query((SortAndFindQuery)a[4]!, groupBy),
					groupBy, (IReadOnlyDictionary<string, IValueFormatter>)a[2]!, info.DataSetName, info.ColumnNames, info.ColumnKeys));
			},
		});
		var configuration = Fake<IReporterConfiguration>.Of(new()
		{
			["GetServiceName"] = _ => "Reporter",
			["GetReporterServiceFullname"] = _ => "Reporter Service",
		});
		var context = new WebViewContextDto(Guid.NewGuid(), Guid.NewGuid(), null!, report, ImmutableDictionary<string, string>.Empty,
			ImmutableDictionary<string, WebViewDataSetInfo>.Empty, []);
		var resource = Fake<ICollectableResource<WebViewContextDto>>.Of(new()
		{
			["GetContext"] = _ => context,
			["get_ResourcesCollection"] = _ => Array.Empty<ICollectableResource<WebViewContextDto>>(),
		});
		// The fakes without handlers throw on any call, so a render that reached the chart, report
		// or section services would fail.
		return new WebViewRenderer(report, Fake<IChartCaptureService>.Of(new()), Fake<IWebViewReportService>.Of(new()), dataSources,
			Fake<IWebViewSectionDataService>.Of(new()), configuration, resource, null, CancellationToken.None);
	}

	[Fact]
	public async Task Render_TurnsTheReportDefinitionAndItsRowsIntoFormattedCsvAndPdf()
	{
		var report = MakeReport(Report());
		using var renderer = MakeRenderer(report);

		var csvPath = Path.Combine(_dir, "jobs.zip");
		var csv = await renderer.Render(WebViewExportFormats.Csv, csvPath);

		Assert.Empty(csv.Errors);
		using (var zip = ZipFile.OpenRead(csvPath))
		{
			using var reader = new StreamReader(Assert.Single(zip.Entries).Open(), Encoding.UTF8);
			// Rows of section 1 only, sorted by the template's default sorting, sizes through the number formatter.
			Assert.Equal("Job,Repository,Size\nDaily,Main,\"1,234.5\"\nWeekly,Main,20.0\nArchive,Tape,3.0\n".ReplaceLineEndings(), reader.ReadToEnd());
		}

		// The layout groups the table by repository, so the PDF goes through the grouped reader.
		report.UpdateReportLayout(new WebViewLayoutInfo
		{
			PageParameters = new WebViewPageParametersInfo { PageFormat = WebViewPageFormat.A4, PageOrientation = WebViewPageOrientation.Landscape },
			Tables = [new WebViewTableLayoutInfo { Id = "jobsTable", GroupBy = JArray.Parse("""[{ "property": "Repository" }]""") }],
		});
		var pdfPath = Path.Combine(_dir, "jobs.pdf");
		// The same renderer is reused, so it picks up the layout set just before.
		var pdf = await renderer.Render(WebViewExportFormats.Pdf, pdfPath);

		Assert.Empty(pdf.Errors);
		var text = Encoding.Latin1.GetString(File.ReadAllBytes(pdfPath));
		Assert.StartsWith("%PDF-", text);
		// The lookahead excludes "/Pages", the page tree, so this counts page objects: one
		// landscape A4 page holds the three grouped rows.
		Assert.Single(Regex.Matches(text, @"/Type\s*/Page\b(?!s)"));
		// The title may be stored as a UTF-16 hex string, hence the decoding.
		Assert.Contains("Backup jobs overview", DecodePdfStrings(text));
	}

	/// <summary>Literal and UTF-16 hex strings of the PDF's document information.</summary>
	private static string DecodePdfStrings(string pdf) =>
		string.Join("|", Regex.Matches(pdf, @"<FEFF([0-9A-F]+)>|\(([^)]*)\)").Select(m => m.Groups[1].Success
			? Encoding.BigEndianUnicode.GetString(Convert.FromHexString(m.Groups[1].Value))
			: m.Groups[2].Value));

	[Fact]
	public async Task UpdateParameters_ResolvesRadioGroupsAndShiftsCalendarDatesIntoDataSetParameters()
	{
		var report = MakeReport(Report(null,
			new ReportParameterDto { Name = "Scope", TypeName = "ParametersGroupValue", Value = "byDate" },
			new ReportParameterDto { Name = "From", TypeName = "CalendarLocaleIndependent", Value = "2024-03-05T10:00:00", GroupType = "radio", GroupName = "Scope", GroupValue = "byDate" },
			new ReportParameterDto { Name = "Repository", TypeName = "String", Value = "Main", GroupType = "radio", GroupName = "Scope", GroupValue = "byRepository" },
			new ReportParameterDto { Name = "TimeZone", TypeName = "String" }));

		report.UpdateTimeZone();
		// Unknown keys are ignored without an error.
		await report.UpdateParameters(new Dictionary<string, string> { ["Unknown"] = "ignored" });
		var parameters = report.GetDataSetInfo("jobs").Parameters.ToDictionary(p => p.ParameterName, p => p.ParameterValue);

		// The time zone (120 minutes) is taken off the calendar date; the radio member that is not
		// chosen goes out empty, a literal value as written.
		Assert.Equal("2024-03-05T08:00:00", parameters["From"]);
		Assert.Equal("", parameters["Repository"]);
		// The literal from the template passes through unchanged.
		Assert.Equal("10", parameters["Limit"]);
		Assert.Throws<Cyleno.Reporter.Shared.Exceptions.ObjectNotFoundException>(() => report.GetDataSetInfo("missing"));

		// Choosing the other radio value swaps which member goes out empty.
		await report.UpdateParameters(new Dictionary<string, string> { ["Scope"] = "byRepository", ["TimeZone"] = "-60" });
		parameters = report.GetDataSetInfo("jobs").Parameters.ToDictionary(p => p.ParameterName, p => p.ParameterValue);
		Assert.Equal("", parameters["From"]);
		Assert.Equal("Main", parameters["Repository"]);
	}

	[Fact]
	public void GetSections_OrdersSectionsForTheFormatAndLetTheLayoutOverrideSortingAndColumns()
	{
		var report = MakeReport(Report());
		var pdfSections = report.GetSections(WebViewExportFormats.Pdf, []).ToArray();
		// For PDF, name and description come before the table whatever the template order is; CSV
		// carries only the table.
		Assert.Equal([WebViewSectionType.Name, WebViewSectionType.Description, WebViewSectionType.Table], pdfSections.Select(s => s.Type));
		Assert.Equal([WebViewSectionType.Table], report.GetSections(WebViewExportFormats.Csv, []).Select(s => s.Type));

		var table = (TableSectionConfiguration)pdfSections[2];
		var sort = Assert.Single(table.Query.Sort);
		Assert.Equal(("SizeGb", Direction.Descending), (sort.Property, sort.Direction));
		Assert.Equal(["Name", "Repository", "SizeGb"], table.Query.SelectedProperties);

		report.UpdateReportLayout(new WebViewLayoutInfo
		{
			Tables = [new WebViewTableLayoutInfo
			{
				Id = "jobsTable",
				Sorting = JArray.Parse("""[{ "column": "Name" }]"""),
				Columns = [new WebViewTableColumnInfo { Id = "SizeGb", Visible = true, Order = 1 }, new WebViewTableColumnInfo { Id = "Name", Visible = true, Order = 0 }, new WebViewTableColumnInfo { Id = "Repository", Visible = false }],
			}],
		});
		table = (TableSectionConfiguration)report.GetSection("jobsTable");
		sort = Assert.Single(table.Query.Sort);
		Assert.Equal(("Name", Direction.Ascending), (sort.Property, sort.Direction));
		Assert.Equal(["Name", "SizeGb"], table.Query.SelectedProperties);
		Assert.Equal(["Job", "Size"], report.GetDataSetInfo("jobs", table.Columns).ColumnNames);

		// A section filter keeps the named sections plus name and description; a hidden table is left out.
		report.UpdateReportLayout(new WebViewLayoutInfo { Tables = [new WebViewTableLayoutInfo { Id = "jobsTable", Hidden = true }] });
		Assert.Equal([WebViewSectionType.Name, WebViewSectionType.Description], report.GetSections(WebViewExportFormats.Pdf, ["jobsTable"]).Select(s => s.Type));
	}
}
