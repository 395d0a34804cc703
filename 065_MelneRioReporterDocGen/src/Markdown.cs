/*
 * Converts a template's markdown string into a PDF. It parses the text with the given Markdig
 * pipeline, or with a default pipeline that uses the supported extensions, renders the syntax tree
 * through a PdfRenderer built from the configuration, and returns the renderer's statistics; the
 * renderer is disposed when the method returns.
 */
using System;
using Markdig;
using MelneRio.Reporter.DocGen.Renderers;

namespace MelneRio.Reporter.DocGen;

public static class Markdown
{
    public static PdfRendererStat SaveToPdf(PdfDocumentConfiguration config, MarkdownPipeline pipeline = null)
    {
        ArgumentNullException.ThrowIfNull(config.Template, nameof(config.Template));
        ArgumentNullException.ThrowIfNull(config.Template.Markdown, nameof(config.Template.Markdown));

        if (pipeline == null)
        {
            pipeline = new MarkdownPipelineBuilder().UseSupportedExtensions().Build();
        }

        using var rendererPdf = new PdfRenderer(config);
        pipeline.Setup(rendererPdf);
        var doc = Markdig.Markdown.Parse(config.Template.Markdown, pipeline);
        rendererPdf.Render(doc);
        return rendererPdf.GetStatistics();
    }
}
