/*
 * Base for Markdig renderers that draw one kind of Markdown object through PdfRenderer.
 */
using Markdig.Renderers;
using Markdig.Syntax;

namespace MelneRio.Reporter.DocGen.Renderers;

public abstract class PdfObjectRenderer<TObject> : MarkdownObjectRenderer<PdfRenderer, TObject>
    where TObject : MarkdownObject
{
}
