using Markdig.Extensions.Tables;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf.Extensions;

/// <summary>
/// Walks a Markdown table inside the table states, so the renderer drops its text: tables are drawn
/// from the dataset path, not from Markdown literals.
/// </summary>
public class TableRenderer : PdfObjectRenderer<Table>
{
	protected override void Write(PdfRenderer renderer, Table table)
	{
		ArgumentNullException.ThrowIfNull(renderer);
		ArgumentNullException.ThrowIfNull(table);

		try
		{
			renderer.RenderingState = RenderingStates.BeginTableRendering;

			foreach (var row in table.OfType<TableRow>())
			{
				renderer.RenderingState = row.IsHeader ? RenderingStates.BeginTableHeaderRendering : RenderingStates.BeginTableRowRendering;
				foreach (var cell in row.OfType<TableCell>())
				{
					try
					{
						renderer.RenderingState = RenderingStates.BeginTableCellRendering;

						renderer.WriteChildren(cell);
					}
					finally
					{
						renderer.RenderingState = RenderingStates.EndTableCellRendering;
					}
				}
				renderer.RenderingState = row.IsHeader ? RenderingStates.EndTableHeaderRendering : RenderingStates.EndTableRowRendering;
			}
		}
		finally
		{
			renderer.RenderingState = RenderingStates.EndTableRendering;
		}
	}
}
