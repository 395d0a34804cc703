/*
 * Writes a paragraph's inline content between begin and end paragraph states. The end state is set
 * in a finally block, so it follows even when writing throws.
 */
using Markdig.Syntax;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf;

public class ParagraphRenderer : PdfObjectRenderer<ParagraphBlock>
{
	protected override void Write(PdfRenderer renderer, ParagraphBlock obj)
	{
		ArgumentNullException.ThrowIfNull(renderer);
		ArgumentNullException.ThrowIfNull(obj);

		try
		{
			renderer.RenderingState = RenderingStates.BeginParagraphBlockRendering;

			renderer.WriteLeafInline(obj);
		}
		finally
		{
			renderer.RenderingState = RenderingStates.EndParagraphBlockRendering;
		}
	}
}
