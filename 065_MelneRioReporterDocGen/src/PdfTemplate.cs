using System.Collections.Generic;

namespace MelneRio.Reporter.DocGen;

/// <summary>
/// Input for PDF rendering: markdown text, parameter objects and total column width.
/// </summary>
public class PdfTemplate
{
    /// <summary>
    ///     Point markdown to a string of text containing the actual markdown, NOT A FILENAME.
    /// </summary>
    public string Markdown { get; set; }
    
    /// <summary>
    ///     Key-Value pair where the key represents the Guid of the parameters for each metafile
    /// </summary>
    public Dictionary<string, object> Data { get; set; }
    
    /// <summary>
    /// Used by the builder to widen the page when actual width is requested.
    /// </summary>
    public float SumColumnsWidth { get; set; }
}
