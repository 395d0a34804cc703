using System.Linq;
using Cyleno.Reporter.Entities.Converters;
using Xunit;

namespace Reporter.Tests;

public class CylenoReporterEntitiesTests
{
	[Fact]
	public void Script_splitter_keeps_no_lone_semicolon_batch_after_go_with_semicolon()
	{
		// A "GO;" separator must split the batches without leaving a batch made of only ";".
		var batches = SqlScriptSplitter.Split("SELECT 1\nGO;\nSELECT 2\n");

		Assert.Equal(new[] { "SELECT 1", "SELECT 2" }, batches.Select(b => b.Trim()));
	}
}
