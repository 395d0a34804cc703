/*
 * Converts per-report section lists to XML ReportSection elements and parses them back from XML,
 * including a bare fragment, or from a JSON report tree. SafeParseToDto tries XML first, falls
 * back to JSON when the XML parse gives null, and returns null on any exception.
 */
using System.Xml.Linq;
using Newtonsoft.Json;
using Cyleno.Reporter.ReportProcessing.Models;
using Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder;

namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing.XmlParameters;

public class XmlReportSectionsParameter
{
    private static readonly XNamespace Custom = "http://www.w3.org/2001/XMLSchema-instance";

    public static IEnumerable<XElement> MakeReportSectionsParameter(ReportSectionsDto[] sections)
    {
        // Elements are produced lazily, so nothing is built until the caller enumerates the
        // result.
        foreach (var section in sections)
        {
            var sectionElements = new LinkedList<XElement>();

            foreach (var item in section.Sections)
            {
                // A "Report Parameters" entry, matched without regard to case, is moved to the
                // front; if several match, AddFirst leaves them in reverse order ahead of the
                // rest.
                if (string.Equals(item, "Report Parameters", StringComparison.InvariantCultureIgnoreCase))
                {
                    sectionElements.AddFirst(new XElement(Custom + "Section", item));
                }
                else
                {
                    sectionElements.AddLast(new XElement(Custom + "Section", item));
                }
            }

            yield return new XElement(Custom + "ReportSection",
                new XAttribute("Report", section.ReportId),
                sectionElements.ToArray());
        }
    }

    public static ReportSectionsDto[]? SafeParseToDto(string value)
    {
        try
        {
            if (string.IsNullOrEmpty(value)) return null;

            // Maybe it's old format
            return ParseReportSectionsXmlToDto(value) ?? ParseReportSectionsJsonToDto(value);
        }
        catch
        {
            return null;
        }
    }

    public static ReportSectionsDto[]? ParseReportSectionsXmlToDto(string xml)
    {
        // Convert to the full format if the parameter is presented in the incomplete form
        if (xml.StartsWith("<ReportSection ") || xml.StartsWith("<custom:ReportSection "))
        {
            // Wrapping gives the fragment a single root and declares the custom prefix, so
            // <custom:ReportSection Report="5">...</custom:ReportSection> parses and yields one
            // DTO with ReportId 5.
            xml = $"<custom:ReportSections xmlns:custom=\"{Custom}\">{xml}</custom:ReportSections>";
        }

        var xmlDocument = XmlReportTemplateHelper.ParseXmlSafe(xml);
        if (xmlDocument?.Root == null) return null;

        return xmlDocument.Root.Elements().Select(e => new ReportSectionsDto
        {
            ReportId = int.TryParse(e.Attribute("Report")?.Value, out var id) ? id : default,
            Sections = e.Elements().Select(s => s.Value).ToArray()
        }).ToArray();
    }

    public static ReportSectionsDto[] ParseReportSectionsJsonToDto(string json)
    {
        return JsonConvert.DeserializeObject<ReportTreeItem[]>(json)
             .Select(i => new ReportSectionsDto
             {
                 ReportId = i.GetId() ?? throw new InvalidOperationException("ReportId is required"),
                 Sections = i.GetChildren().Select(s => s.Name).ToArray()
             }).ToArray();
    }
}
