/*
 * Writes group-by properties as a dataset of row elements with attributes, and parses them back
 * from that XML or from a JSON array of properties. SafeParseToDto tries the XML form first, falls
 * back to JSON only when the XML parse gives null, and turns any exception into null.
 */
using System.Xml.Linq;
using Newtonsoft.Json;
using Cyleno.Reporter.ReportProcessing.Models;

namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing.XmlParameters;

public class XmlGroupByParameter
{
    public static XElement? MakeGroupByParameter(GroupByDto groupBy)
    {
        // We shouldn't build it if it's null
        if (groupBy == null) return null;

        return new XElement("dataset",
            groupBy.Properties.Select(p => new XElement("row",
                new XAttribute("name", p.Name),
                new XAttribute("value", p.Value),
                new XAttribute("isSelectedField", p.IsSelectedField),
                new XAttribute("aggregateFunction", p.AggregateFunction != AggregateFunction.NotSet ? p.AggregateFunction.ToString() : "not set"))));
    }

    public static GroupByDto? SafeParseToDto(string value)
    {
        try
        {
            if (string.IsNullOrEmpty(value)) return null;

            // Maybe it's old format
            return ParseXmlGroupByParameterToDto(value) ?? ParseJsonGroupByParameterToDto(value);
        }
        catch
        {
            return null;
        }
    }

    public static GroupByDto? ParseXmlGroupByParameterToDto(string xml)
    {
        var xmlDocument = XmlReportTemplateHelper.ParseXmlSafe(xml);
        if (xmlDocument?.Root != null)
        {
            return new GroupByDto
            {
                Properties = xmlDocument.Root.Elements().Select(e => new AggregateProperty
                        {
                            Name = e.Attribute("name")?.Value,
                            Value = e.Attribute("value")?.Value,
                            IsSelectedField = bool.TryParse(e.Attribute("isSelectedField")?.Value, out var b) && b,
                            AggregateFunction = Enum.TryParse(e.Attribute("aggregateFunction")?.Value, true, out AggregateFunction aggregateFunction) ? aggregateFunction : default
                        })
                        .ToArray()
            };
        }

        return null;
    }

    public static GroupByDto? ParseJsonGroupByParameterToDto(string json)
    {
        return new GroupByDto
        {
            Properties = JsonConvert.DeserializeObject<AggregateProperty[]>(json)
        };
    }
}
