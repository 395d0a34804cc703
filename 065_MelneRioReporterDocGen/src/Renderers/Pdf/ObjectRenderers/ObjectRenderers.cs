// The renderer files import this namespace but take no type from it (their base PdfObjectRenderer<T>
// lives in MelneRio.Reporter.DocGen.Renderers); declared empty so the using directives resolve.
namespace MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers
{
}
