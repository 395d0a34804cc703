using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MelneRio.Reporter.DocGen;
using Xunit;

namespace Reporter.Tests;

/// <summary>
/// The text of a paragraph that the PDF renderer of 065 draws.
/// </summary>
public class MelneRioReporterDocGenTests
{
	[Fact]
	public void EmphasisedAndLinkedTextOfAParagraphIsDrawn()
	{
		var words = string.Join(" ", Enumerable.Repeat("A long passage that has to wrap over several lines.", 300));
		var path = Path.GetTempFileName();
		Styles.Configure(false);
		try
		{
			Markdown.SaveToPdf(new PdfDocumentConfigurationBuilder()
				.SetTitle("Notes")
				.SetTemplate(new PdfTemplate { Markdown = $"Notes: *{words}* and [{words}](https://example.invalid/notes)\n", Data = new() })
				.SetPageParameters(210, 297, false, 72)
				.SetPath(path)
				.Build());

			// Without the emphasised and linked words the paragraph fits on one page.
			Assert.True(Regex.Matches(Encoding.Latin1.GetString(File.ReadAllBytes(path)), @"/Type\s*/Page\b(?!s)").Count > 1);
		}
		finally
		{
			File.Delete(path);
		}
	}
}
