/*
 * Reads and rewrites the text content of SVG documents with LINQ to XML before they are rendered.
 */
using System.Xml.Linq;
using System.IO;
using System;
using System.Linq;

namespace MelneRio.Reporter.DocGen;

internal static class SvgManager
{
    /// <summary>
    /// Inside each text element with tspan children, a text node that directly follows a tspan
    /// becomes that tspan's content and is removed. For example,
    /// &lt;text&gt;&lt;tspan&gt;a&lt;/tspan&gt;b&lt;/text&gt; becomes
    /// &lt;text&gt;&lt;tspan&gt;b&lt;/tspan&gt;&lt;/text&gt;. The result comes back in a new
    /// MemoryStream at position 0.
    /// </summary>
    public static Stream PatchTspan(Stream svg)
    {
        var xml = XDocument.Load(svg);
        var tags = xml?
            .Descendants()
            .Where(t => t.Name.LocalName == "text" &&
                        t.Elements().Any(c => c.Name.LocalName == "tspan"))
            .ToList();

        if (tags is null)
        {
            svg.Position = 0;
            return svg;
        }

        foreach (XElement element in tags)
        {

            XNode? prev = null;
            // Walking backwards makes prev the node after child in document order. Reverse buffers
            // the nodes, so removing prev inside the loop is allowed.
            foreach (var child in element.Nodes().Reverse())
            {
                if (prev is XText text && child is XElement { Name.LocalName: "tspan" } tspan)
                {
                    tspan.Value = text.Value;
                    prev.Remove();
                }

                prev = child;
            }
        }

        var result = new MemoryStream();
        xml?.Save(result);
        result.Position = 0;
        return result;
    }

    /// <summary>
    /// Calls action with the full text of each text element, nested tspan text included, after
    /// rewinding svg to 0 so the caller can load it again.
    /// </summary>
    internal static void ForEachText(Stream svg, Action<string> action)
    {
        var xml = XDocument.Load(svg);
        var tags = xml?
            .Descendants()
            .Where(t => t.Name.LocalName == "text")
            .ToList();

        svg.Position = 0;
        foreach (var element in tags ?? [])
        {
            action(element.Value);
        }
    }
}
