/*
 * Writes an unresolved delimiter as its literal text, such as a lone asterisk, followed by its
 * children, between begin and end delimiter states.
 */
using Markdig.Syntax.Inlines;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf.Inlines;

/// <summary>
/// A PDF renderer for a <see cref="DelimiterInline"/>.
/// </summary>
public class DelimiterInlineRenderer : PdfObjectRenderer<DelimiterInline>
{
	/// <inheritdoc/>
	protected override void Write(PdfRenderer renderer, DelimiterInline obj)
	{
		ArgumentNullException.ThrowIfNull(renderer);
		ArgumentNullException.ThrowIfNull(obj);

		try
		{
			renderer.RenderingState = RenderingStates.BeginDelimiterInlineRendering;

			renderer.WriteText(obj.ToLiteral());

			renderer.WriteChildren(obj);
		}
		finally
		{
			// Set in finally so the end state follows even when writing throws.
			renderer.RenderingState = RenderingStates.EndDelimiterInlineRendering;
		}
	}
}
