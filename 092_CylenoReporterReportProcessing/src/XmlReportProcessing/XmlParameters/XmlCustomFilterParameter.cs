/*
 * Converts custom filter expressions between their DTO form and an XML filters element, and reads
 * them back from either that XML or a JSON array of expressions. All element names are placed in
 * the namespace held in Custom, so the XML parser only finds elements written with it.
 */
using Cyleno.Reporter.ReportProcessing.Models;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing.XmlParameters;

public class XmlCustomFilterParameter
{
    private static readonly XNamespace Custom = "http://www.w3.org/2001/XMLSchema-instance";

    public static XElement MakeCustomFilterParameter(CustomFilterDto customFilter)
    {
        // A null Expressions list yields an empty filters element; condition is written lower-case
        // and operator upper-case, and the case-insensitive parsing below reads both back.
        return new XElement(Custom + "filters",
            customFilter.Expressions?.Select(f => new XElement(Custom + "filter",
                new XElement(Custom + "parameter", f.Parameter),
                new XElement(Custom + "value", f.Value),
                new XElement(Custom + "condition", f.Condition.ToString().ToLower()),
                new XElement(Custom + "operator", f.Operator.ToString().ToUpper()))));
    }

    public static CustomFilterDto? ParseXmlCustomFilterParameterToDto(string xml)
    {
        // Null or empty input gives an empty expression array instead of null; malformed XML makes
        // XElement.Parse throw.
        if (string.IsNullOrEmpty(xml))
        {
            return new CustomFilterDto
            {
                Expressions = []
            };
        }

        var xmlString = XElement.Parse(xml);

        return new CustomFilterDto
        {
            Expressions = xmlString.Elements(Custom + "filter")
                .Select(f => new CustomFilterExpressionDto
                {
                    Parameter = f.Element(Custom + "parameter")?.Value,
                    Value = f.Element(Custom + "value")?.Value,
                    Condition = Enum.TryParse(f.Element(Custom + "condition")?.Value, true, out CustomFilterCondition condition) ? condition : default,
                    Operator = Enum.TryParse(f.Element(Custom + "operator")?.Value, true, out CustomFilterOperator customFilterOperator) ? customFilterOperator : default
                })
                .ToArray()
        };
    }

    public static CustomFilterDto? ParseJsonCustomFilterParameterToDto(string json)
    {
        return new CustomFilterDto
        {
            Expressions = JsonConvert.DeserializeObject<CustomFilterExpressionDto[]>(json)
        };
    }
}
