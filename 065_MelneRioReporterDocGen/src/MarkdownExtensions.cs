/*
 * Adds the Markdig extensions this renderer handles to a pipeline builder: extra emphasis forms,
 * grid and pipe tables, task and definition lists, custom containers and generic attributes.
 */
using System;
using Markdig;
using Markdig.Extensions.EmphasisExtras;

namespace MelneRio.Reporter.DocGen;

public static class MarkdownExtensions
{
    public static MarkdownPipelineBuilder UseSupportedExtensions(this MarkdownPipelineBuilder pipeline)
    {
        ArgumentNullException.ThrowIfNull(pipeline, nameof(pipeline));

        // Returns the builder so the call can be chained; Markdown.SaveToPdf follows it directly
        // with Build.
        return pipeline.UseEmphasisExtras(EmphasisExtraOptions.Subscript |
                                          EmphasisExtraOptions.Superscript |
                                          EmphasisExtraOptions.Strikethrough |
                                          EmphasisExtraOptions.Inserted |
                                          EmphasisExtraOptions.Marked)
                        .UseGridTables()
                        .UsePipeTables()
                        .UseTaskLists()
                        .UseDefinitionLists()
                        .UseCustomContainers()
                        .UseGenericAttributes();
    }
}
