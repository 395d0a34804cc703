/*
 * Holds the settings for one PDF export, fixed at construction: page width and height, output
 * path, markdown template and SkiaSharp document metadata. The builder supplies both page
 * dimensions after converting them from millimetres with Styles.MmToPixels.
 */
using SkiaSharp;

namespace MelneRio.Reporter.DocGen;

public class PdfDocumentConfiguration
{
    public float PageWidth { get; }
    public float PageHeight { get; }
    public string Path { get; }
    public PdfTemplate Template { get; }
    public SKDocumentPdfMetadata PdfMetadata { get; }

    public PdfDocumentConfiguration(float pageWidth,
                                    float pageHeight,
                                    PdfTemplate template,
                                    string path,
                                    SKDocumentPdfMetadata pdfMetadata)
    {
        PageWidth = pageWidth;
        PageHeight = pageHeight;
        Path = path;
        Template = template;
        PdfMetadata = pdfMetadata;
    }
}
