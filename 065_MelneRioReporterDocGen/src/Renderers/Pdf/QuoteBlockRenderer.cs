/*
 * Writes a quote block's child blocks between begin and end quote states. The end state is set in
 * a finally block, so it follows even if a child throws.
 */
using Markdig.Syntax;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf;

public class QuoteBlockRenderer : PdfObjectRenderer<QuoteBlock>
{
	protected override void Write(PdfRenderer renderer, QuoteBlock obj)
	{
		ArgumentNullException.ThrowIfNull(renderer);
		ArgumentNullException.ThrowIfNull(obj);

		try
		{
			renderer.RenderingState = RenderingStates.BeginQuoteBlockRendering;

			renderer.WriteChildren(obj);
		}
		finally
		{
			renderer.RenderingState = RenderingStates.EndQuoteBlockRendering;
		}
	}
}
