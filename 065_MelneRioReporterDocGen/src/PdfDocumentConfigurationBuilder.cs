/*
 * Collects PDF export settings through chained setters and turns them into a
 * PdfDocumentConfiguration. Metadata setters write into the stored metadata value, and page sizes
 * stay in millimetres until Build converts them. Build rejects a missing template but passes the
 * path and any unset sizes through unchanged.
 */
using System;
using SkiaSharp;

namespace MelneRio.Reporter.DocGen;

public class PdfDocumentConfigurationBuilder
{
    private PdfTemplate _template;

    private float _heightMm;
    private float _widthMm;
    private bool _useActualWidth;
    private string _path;

    /// <summary>
    /// Creation and modification times are taken when the builder is created, not when Build runs.
    /// </summary>
    private SKDocumentPdfMetadata _pdfMetadata = new SKDocumentPdfMetadata
    {
        Creation = DateTime.Now,
        Modified = DateTime.Now,
    };

    public PdfDocumentConfigurationBuilder SetAuthor(string author)
    {
        _pdfMetadata.Author = author;
        return this;
    }

    public PdfDocumentConfigurationBuilder SetTitle(string title)
    {
        _pdfMetadata.Title = title;
        return this;
    }

    public PdfDocumentConfigurationBuilder SetCreator(string creator)
    {
        _pdfMetadata.Creator = creator;
        return this;
    }

    public PdfDocumentConfigurationBuilder SetProducer(string producer)
    {
        _pdfMetadata.Producer = producer;
        return this;
    }

    public PdfDocumentConfigurationBuilder SetSubject(string subject)
    {
        _pdfMetadata.Subject = subject;
        return this;
    }

    public PdfDocumentConfigurationBuilder SetKeywords(string[] keywords)
    {
        // Keywords are joined into one string, so ["sales", "q1"] becomes "sales, q1".
        _pdfMetadata.Keywords = string.Join(", ", keywords);
        return this;
    }

    public PdfDocumentConfigurationBuilder SetTemplate(PdfTemplate template)
    {
        _template = template;
        return this;
    }
    
    public PdfDocumentConfigurationBuilder SetPageParameters(float widthMm, float heightMm, bool useActualWidth, float rasterDpi)
    {
        _heightMm = heightMm;
        _widthMm = widthMm;
        _useActualWidth = useActualWidth;
        _pdfMetadata.RasterDpi = rasterDpi;
        return this;
    }

    public PdfDocumentConfigurationBuilder SetPath(string path)
    {
        _path = path;
        return this;
    }

    public PdfDocumentConfiguration Build()
    {
        ArgumentNullException.ThrowIfNull(_template, nameof(_template));
        
        // With useActualWidth set, the page widens to the template's summed column width whenever
        // that exceeds the requested width; otherwise the millimetre width alone decides. Height
        // is always converted directly.
        return new PdfDocumentConfiguration(_useActualWidth ? Math.Max(_template.SumColumnsWidth, Styles.MmToPixels(_widthMm)) : Styles.MmToPixels(_widthMm), 
            Styles.MmToPixels(_heightMm), 
            _template, _path, _pdfMetadata);
    }
}
