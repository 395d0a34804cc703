using System.Xml.Linq;

namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing.XmlParameters;

public class XmlBusinessViewParameter
{
    /// <summary>
    /// Turns a business view selection ("category-group" items separated by ',' or ';', a bare
    /// item being a whole category) into the businessview XML, one category element per category
    /// with its selected groups, for example
    /// &lt;businessview&gt;&lt;category id="1"&gt;&lt;group id="2" /&gt;&lt;/category&gt;&lt;/businessview&gt;.
    /// A leading '-' belongs to the id, so "-1" stays the all-items category.
    /// </summary>
    public static string MakeBusinessViewXml(string businessViewObjects)
    {
        var root = new XElement(BusinessViewConstants.BusinessViewElement);
        var items = (businessViewObjects ?? string.Empty).Split(BusinessViewConstants.RawBusinessViewParametersSeparators,
            StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

        foreach (var item in items)
        {
            var separator = item.IndexOf(BusinessViewConstants.CategoryGroupSeparator, 1);
            var categoryId = separator < 0 ? item : item[..separator];

            var category = root.Elements(BusinessViewConstants.CategoryElement)
                .FirstOrDefault(c => string.Equals((string?)c.Attribute("id"), categoryId, StringComparison.InvariantCulture));
            if (category is null)
            {
                category = new XElement(BusinessViewConstants.CategoryElement, new XAttribute("id", categoryId));
                root.Add(category);
            }

            if (separator >= 0 && separator < item.Length - 1)
            {
                category.Add(new XElement(BusinessViewConstants.GroupElement, new XAttribute("id", item[(separator + 1)..])));
            }
        }

        return root.ToString(SaveOptions.DisableFormatting);
    }
}
