/*
 * Renders only image links, drawing them with an optional width and height taken from attributes;
 * ordinary links produce no output. The URL comes from the dynamic URL callback when one is set
 * and returns non-null, otherwise from Url. A URL that is not well formed is dropped.
 */
using Markdig.Renderers.Html;
using Markdig.Syntax.Inlines;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf.Inlines;

/// <summary>
/// A PDF renderer for a <see cref="LinkInline"/>.
/// </summary>
public class LinkInlineRenderer : PdfObjectRenderer<LinkInline>
{
    /// <inheritdoc/>
    protected override void Write(PdfRenderer renderer, LinkInline link)
    {
        ArgumentNullException.ThrowIfNull(renderer);
        ArgumentNullException.ThrowIfNull(link);

        var url = link.GetDynamicUrl != null
                    ? link.GetDynamicUrl() ?? link.Url
                    : link.Url;

        // Skip link if it's is empty or mal-formatted
        if (!Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute))
        {
            // Ill-formed URLs are skipped silently, without entering any rendering state.
            return;
        }

        if (link.IsImage)
        {
            try
            {
                var properties = link.TryGetAttributes()?.Properties;
                // Null means the attribute was not supplied, and it is passed on as such.
                int? width = null;
                int? height = null;

                // Keys match case-insensitively; empty values are skipped, and a later duplicate
                // overrides an earlier one.
                foreach (var property in properties ?? Enumerable.Empty<KeyValuePair<string, string?>>())
                {
                    if (string.IsNullOrEmpty(property.Value))
                    {
                        continue;
                    }

                    if (string.Equals(property.Key, "width", StringComparison.OrdinalIgnoreCase))
                    {
                        // A non-integer value throws FormatException, which propagates out of this
                        // renderer.
                        width = int.Parse(property.Value);
                    }
                    else if (string.Equals(property.Key, "height", StringComparison.OrdinalIgnoreCase))
                    {
                        height = int.Parse(property.Value);
                    }
                }

                renderer.RenderingState = RenderingStates.BeginLinkInlineRendering;
                renderer.WriteImage(url, width, height);
            }
            finally
            {
                renderer.RenderingState = RenderingStates.EndLinkInlineRendering;
            }
        }
    }
}
