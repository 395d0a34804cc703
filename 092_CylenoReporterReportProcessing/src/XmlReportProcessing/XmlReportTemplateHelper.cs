using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using Cyleno.Reporter.ReportProcessing.Models;

namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing;

/// <summary>
/// Helpers shared by the report definition and its XML parameters.
/// </summary>
public static class XmlReportTemplateHelper
{
    /// <summary>
    /// The property shown when a report has no custom properties chosen.
    /// </summary>
    private const string DefaultPropertyName = "Name";

    /// <summary>
    /// The namespace of the report definition elements, taken from the root element.
    /// </summary>
    public static XNamespace GetBaseNamespace(XElement root) => root.Name.Namespace;

    /// <summary>
    /// Returns null for empty text or text that is not XML (for example a JSON value).
    /// </summary>
    public static XDocument? ParseXmlSafe(string xml)
    {
        if (string.IsNullOrWhiteSpace(xml))
        {
            return null;
        }

        try
        {
            return XDocument.Parse(xml);
        }
        catch (XmlException)
        {
            return null;
        }
    }

    /// <summary>
    /// The value a report parameter is stored with. An empty "Properties" parameter falls back to
    /// the id of the "Name" property (from the report properties, then the backup properties);
    /// more than the maximum number of custom properties is refused. Other values stay as given.
    /// </summary>
    public static string MakeParameterValue(string parameterName, string parameterValue,
        ReportPropertyDto[] properties, ReportPropertyDto[] backupProperties)
    {
        if (!string.Equals(parameterName, ReportConstants.CustomProperties, StringComparison.InvariantCulture))
        {
            return parameterValue;
        }

        if (string.IsNullOrWhiteSpace(parameterValue))
        {
            var nameProperty = (properties ?? []).Concat(backupProperties ?? [])
                .FirstOrDefault(p => string.Equals(p.Name, DefaultPropertyName, StringComparison.InvariantCulture));
            return nameProperty?.Id.ToString(CultureInfo.InvariantCulture) ?? parameterValue;
        }

        if (parameterValue.Split(',', StringSplitOptions.RemoveEmptyEntries).Length > ReportConstants.MaximumCustomReportProperties)
        {
            throw new InvalidOperationException(
                $"Unable to create report: too much data to display. Reduce the number of properties to {ReportConstants.MaximumCustomReportProperties} or less.");
        }

        return parameterValue;
    }
}
