/*
 * Writes emphasis with its markers kept as literal text around the children, between begin and end
 * emphasis states.
 */
using Markdig.Syntax.Inlines;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf.Inlines;

/// <summary>
/// A PDF renderer for an <see cref="EmphasisInline"/>.
/// </summary>
public class EmphasisInlineRenderer : PdfObjectRenderer<EmphasisInline>
{
	/// <inheritdoc/>
	protected override void Write(PdfRenderer renderer, EmphasisInline obj)
	{
		ArgumentNullException.ThrowIfNull(renderer);
		ArgumentNullException.ThrowIfNull(obj);

		// Rebuilds the marker run: '*' with count 2 gives "**", written once before and once after
		// the children.
		var delimiter = new string(obj.DelimiterChar, obj.DelimiterCount);

		renderer.RenderingState = RenderingStates.BeginEmphasisInlineRendering;
		renderer.WriteText(delimiter);
		renderer.WriteChildren(obj);
		renderer.WriteText(delimiter);
		renderer.RenderingState = RenderingStates.EndEmphasisInlineRendering;
	}
}
