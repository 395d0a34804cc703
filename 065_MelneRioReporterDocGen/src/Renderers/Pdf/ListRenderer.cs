/*
 * Renders a Markdown list by wrapping the list and each item in begin and end rendering states,
 * writing each item's child blocks. Finally blocks set the end states even if a child throws.
 */
using Markdig.Syntax;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf;

public class ListRenderer : PdfObjectRenderer<ListBlock>
{
	protected override void Write(PdfRenderer renderer, ListBlock listBlock)
	{
		ArgumentNullException.ThrowIfNull(renderer);
		ArgumentNullException.ThrowIfNull(listBlock);

		try
		{
			renderer.RenderingState = RenderingStates.BeginListBlockRendering;

			// Children must be ListItemBlock; anything else throws InvalidCastException.
			foreach (var listItem in listBlock.Cast<ListItemBlock>())
			{
				try
				{
					renderer.RenderingState = RenderingStates.BeginListItemBlockRendering;

					renderer.WriteChildren(listItem);
				}
				finally
				{
					renderer.RenderingState = RenderingStates.EndListItemBlockRendering;
				}
			}
		}
		finally
		{
			renderer.RenderingState = RenderingStates.EndListBlockRendering;
		}
	}
}
