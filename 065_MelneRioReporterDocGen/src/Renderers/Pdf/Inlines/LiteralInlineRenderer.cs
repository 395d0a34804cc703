/*
 * Writes a literal inline's text directly and skips empty content. It sets no rendering state, so
 * the enclosing renderer's state applies.
 */
using Markdig.Syntax.Inlines;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf.Inlines;

public class LiteralInlineRenderer : PdfObjectRenderer<LiteralInline>
{
	protected override void Write(PdfRenderer renderer, LiteralInline obj)
	{
		ArgumentNullException.ThrowIfNull(renderer);
		ArgumentNullException.ThrowIfNull(obj);

		if (obj.Content.IsEmpty)
		{
			return;
		}

		renderer.WriteText(obj.Content.AsSpan());
	}
}
