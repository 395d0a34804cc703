/*
 * Builds sort expressions and converts a sort choice between a "property;direction" string and a
 * DTO, also accepting a JSON array. SafeParseToDto tries JSON first and falls back to the string
 * form when deserialising throws.
 */
using System.Xml.Linq;
using Newtonsoft.Json;
using Cyleno.Reporter.ReportProcessing.Models;

namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing.XmlParameters;

public class XmlSortByParameter
{
    public static XElement MakeSortByNode(XNamespace ns, string propertyName, SortDirection sortDirection, string valueType)
    {
        // All leading underscores are removed, so "_OrderDate" with value type "DateTimeUTC"
        // becomes "=Code.GetLocDate(Fields!OrderDate.Value)", while other types give
        // "=Fields!OrderDate.Value"; the type match is case-sensitive.
        var trimmedPropertyName = propertyName.TrimStart('_');
        var expression = string.Equals(valueType, "DateTimeUTC", StringComparison.InvariantCulture)
            ? "=Code.GetLocDate(Fields!" + trimmedPropertyName + ".Value)"
            : "=Fields!" + trimmedPropertyName + ".Value";

        return XmlReportServerElementsBuilder.MakeSortExpression(ns, expression, sortDirection.ToString());
    }

    public static string? MakeSortByParameter(SortByDto sortByDto)
    {
        if (sortByDto == null) return null;
        // This string is the form ParseStringSortByToDto reads back.
        return $"{sortByDto.PropertyValue};{sortByDto.SortDirection}";
    }

    public static SortByDto? SafeParseToDto(string value)
    {
        if (string.IsNullOrEmpty(value)) return null;

        try
        {
            return ParseJsonSortByParameterToDto(value);
        }
        catch
        {
            return ParseStringSortByToDto(value);
        }
    }

    public static SortByDto? ParseStringSortByToDto(string value)
    {
        var str = value.Split(';');

        // A property value containing ';' splits into more than two parts and yields null; an
        // unrecognised direction, matched case-sensitively, falls back to the enum default.
        if (str.Length != 2) return null;

        return new SortByDto
        {
            PropertyValue = str[0],
            SortDirection = Enum.TryParse(str[1], out SortDirection sortDirection) ? sortDirection : default
        };
    }

    public static SortByDto? ParseJsonSortByParameterToDto(string json)
    {
        // Only the first entry of the array is used, and an empty array gives null.
        return JsonConvert.DeserializeObject<SortByDto[]>(json).FirstOrDefault();
    }
}
