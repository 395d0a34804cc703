using Markdig.Extensions.Tables;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf.Extensions;

/// <summary>
/// Declares no members of its own and relies entirely on the base renderer.
/// </summary>
public class TableRenderer : PdfObjectRenderer<Table>
{
}
