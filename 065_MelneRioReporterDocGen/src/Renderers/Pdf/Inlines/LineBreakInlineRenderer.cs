using Markdig.Syntax.Inlines;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf.Inlines;

/// <summary>
/// A PDF renderer for a <see cref="LineBreakInline"/>.
/// </summary>
public class LineBreakInlineRenderer : PdfObjectRenderer<LineBreakInline>
{
    /// <inheritdoc/>
    protected override void Write(PdfRenderer renderer, LineBreakInline obj)
    {
        ArgumentNullException.ThrowIfNull(renderer);
        ArgumentNullException.ThrowIfNull(obj);

        // this renderer does not produce any output
        renderer.RenderingState = RenderingStates.BeginLineBreakInlineRendering;
        renderer.RenderingState = RenderingStates.EndLineBreakInlineRendering;
    }
}
