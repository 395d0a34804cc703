using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using MelneRio.Reporter.DocGen;
using MelneRio.Reporter.DocGen.Exceptions;
using MelneRio.Reporter.DocGen.Interfaces;
using MelneRio.Reporter.DocGen.Renderers.Pdf;
using Xunit;

namespace Reporter.Tests;

// 014 (reached through 086 -> 119) declares a global namespace Utilities; this names DocGen's class.
using Utilities = MelneRio.Reporter.DocGen.Renderers.Pdf.Utilities;

/// <summary>
/// Each test instance gets its own temporary folder. xUnit disposes the instance after the test,
/// and the folder is then deleted with everything in it, so tests never see each other's files.
/// </summary>
public class DocGenTests : IDisposable
{
	private readonly string _dir = Directory.CreateTempSubdirectory("docgen-tests-").FullName;

	public void Dispose() => Directory.Delete(_dir, true);

	/// <summary>
	/// The cursor starts before the first row, so Next must be called before RowValues. Display
	/// names are the column names upper-cased, which is what the CSV header shows.
	/// </summary>
	private sealed class Table(string name, string[] columns, params string[][] rows) : IDataSource
	{
		private int _row = -1;
		public string Name => name;
		public IEnumerable<string> Columns() => columns;
		public IEnumerable<string> ColumnsDisplayName() => columns.Select(c => c.ToUpperInvariant());
		public IEnumerable<string> RowValues() => rows[_row];
		/// <summary>
		/// With no rows the first Next already returns false, so the source yields nothing.
		/// </summary>
		public bool Next() => ++_row < rows.Length;
		public void Dispose() { }
	}

	private sealed class Item(GroupDataType type, object data) : IGroupData
	{
		public GroupDataType Type => type;
		public object Data => data;
		public void Dispose() { }
	}

	private sealed class Group(params IGroupData[] items) : IDataSourceGroup
	{
		public IEnumerable<IGroupData> GetData() => items;
		public void Dispose() { }
	}

	/// <summary>
	/// One caption item followed by one two-column source named "jobs". Called with no rows, it
	/// gives an empty dataset.
	/// </summary>
	private static Group Jobs(params string[][] rows) =>
		new(new Item(GroupDataType.Group, "Backup jobs"),
			new Item(GroupDataType.Source, new Table("jobs", ["name", "state"], rows)));

	[Fact]
	public void SaveToPdf_RendersMarkdownAndDatasetsIntoPagedPdf()
	{
		var dataset = new DatasetParameters { Id = Guid.NewGuid(), Name = "Jobs", Widths = [2, 1] };
		var markdown = new StringBuilder()
			.AppendLine(":::document-information {\"CreationStamp\":\"Created by tests\"}").AppendLine(":::").AppendLine()
			.AppendLine("# Weekly report").AppendLine()
			.AppendLine(string.Join(" ", Enumerable.Repeat("A long paragraph that has to wrap over several lines.", 12))).AppendLine()
			.AppendLine("Period:{Indent=\"1\" SectionName=\"Parameters\"}").AppendLine(":   Last 7 days").AppendLine()
			.AppendLine($":::dataset {JsonSerializer.Serialize(dataset)}").AppendLine(":::").AppendLine()
			.AppendLine(":::page-break-after").AppendLine(":::").AppendLine()
			.AppendLine("## Second page").AppendLine()
			.ToString();
		var template = new PdfTemplate
		{
			Markdown = markdown,
			Data = new() { [dataset.Id.ToString()] = Jobs(["Daily, files", "Success"], ["Weekly \"full\"", "Failed"]) },
		};
		var path = Path.Combine(_dir, "report.pdf");
		Styles.Configure(false);

		var stat = Markdown.SaveToPdf(new PdfDocumentConfigurationBuilder()
			.SetTitle("Weekly report")
			.SetTemplate(template)
			.SetPageParameters(210, 297, false, 72)
			.SetPath(path)
			.Build());

		// Latin-1 maps every byte to one char, so the binary file can be searched as text without
		// decoding failures.
		var pdf = Encoding.Latin1.GetString(File.ReadAllBytes(path));
		Assert.StartsWith("%PDF-", pdf);
		// The lookahead keeps the /Type /Pages tree node out of the count. Two means the page
		// break added exactly one page.
		Assert.Equal(2, Regex.Matches(pdf, @"/Type\s*/Page\b(?!s)").Count);
		// One line-break lookup per cell: 2 rows of 2 columns.
		Assert.Contains("Total rendered rows: 4", stat.Format());
	}

	[Fact]
	public void BreakWords_WrapsAtWidthSplitsLongWordsAndRejectsTooNarrowColumns()
	{
		using var iterators = new BreakIteratorsCollection();
		var styles = Styles.BodyText;
		var paint = styles[0].Paint;
		// The width is exactly that of the first three words, so each line holds those words at
		// most.
		var width = paint.MeasureText("lorem ipsum dolor");

		var lines = Utilities.BreakWords("lorem ipsum dolor sit amet consectetur", width, iterators, styles);
		Assert.True(lines.Count > 1);
		Assert.All(lines, l => Assert.True(paint.MeasureText(l) <= width, l));
		// Joining with single spaces restores the input, so breaks fall only at spaces and no word
		// is lost.
		Assert.Equal("lorem ipsum dolor sit amet consectetur", string.Join(" ", lines));

		var word = new string('x', 40);
		// Forty x's against a ten-x width gives 40 / 10 = 4 pieces. Joining them without spaces
		// restores the word.
		var pieces = Utilities.BreakWords(word, paint.MeasureText("xxxxxxxxxx"), iterators, styles);
		Assert.Equal(4, pieces.Count);
		Assert.Equal(word, string.Concat(pieces));

		// The iterator wraps every failure of its callback, so the layout error arrives as the innermost one.
		var error = Assert.Throws<InvalidOperationException>(() =>
			Utilities.BreakWords("wide words", paint.MeasureText("w") / 2, iterators, styles));
		Assert.IsType<DocGenInvalidLayoutException>(error.GetBaseException());
	}

	[Fact]
	public void CsvArchive_WritesEachDatasetAsEscapedCsvEntry()
	{
		var path = Path.Combine(_dir, "export.zip");
		var template = new CsvTemplate
		{
			Data = [(new DatasetParameters { Name = "Jobs" }, Jobs(["Daily, files", "Success"], ["Weekly \"full\"", "Failed"]))],
		};

		CsvArchive.Write(new CsvArchiveConfigurationBuilder().SetTemplate(template).SetPath(path).Build());

		using var zip = ZipFile.OpenRead(path);
		var entry = Assert.Single(zip.Entries);
		Assert.Equal("Jobs.csv", entry.Name);
		using var reader = new StreamReader(entry.Open(), Encoding.UTF8);
		Assert.Equal("NAME,STATE\r\n\"Daily, files\",Success\r\n\"Weekly \"\"full\"\"\",Failed\r\n".ReplaceLineEndings(), reader.ReadToEnd());
	}

	[Fact]
	public void CsvArchive_NumbersRepeatedNamesSkipsEmptyDatasetsAndRemovesTempFiles()
	{
		var path = Path.Combine(_dir, "export.zip");
		var template = new CsvTemplate
		{
			Data =
			[
				(new DatasetParameters { Name = "a/b" }, Jobs(["1", "ok"])),
				(new DatasetParameters { Name = "a/b" }, Jobs(["2", "ok"])),
				(new DatasetParameters { Name = "Empty" }, Jobs()),
			],
		};

		CsvArchive.Write(new CsvArchiveConfigurationBuilder().SetTemplate(template).SetPath(path).Build());

		using (var zip = ZipFile.OpenRead(path))
		{
			Assert.Equal(["a_b.csv", "a_b (1).csv"], zip.Entries.Select(e => e.Name));
		}
		Assert.Equal([path], Directory.GetFiles(_dir));
		Assert.Throws<ArgumentNullException>(() =>
			CsvArchive.Write(new CsvArchiveConfigurationBuilder().SetTemplate(template).Build()));
	}
}
