using System.Globalization;
using System.Xml.Linq;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;

namespace Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;

/// <summary>
/// Reads the columns that the monitor stores as XML (a VM's guest disks, virtual disks and datastore usages, a
/// Hyper-V VM's integration services, an organization VDC's network pool) and as a list of addresses (guest IPs). Each child element of the root is one
/// item (the root itself for a single value); its values are the attributes or child elements named as the item's
/// properties (case ignored). Empty or unreadable columns give no items.
/// </summary>
public static class MonitorXmlColumns
{
    public static IEnumerable<VmGuestDisk> ParseGuestDisks(string xml) => ParseItems<VmGuestDisk>(xml);

    public static IEnumerable<VmVirtualDisk> ParseVirtualDisks(string xml) => ParseItems<VmVirtualDisk>(xml);

    public static IEnumerable<VmDatastoreUsage> ParseDatastoreUsages(string xml) => ParseItems<VmDatastoreUsage>(xml);

    public static IEnumerable<HyperVIntegrationService> ParseIntegrationServices(string xml) => ParseItems<HyperVIntegrationService>(xml);

    public static OrganizationVdcNetworkPool ParseNetworkPool(string xml) =>
        ParseItems<OrganizationVdcNetworkPool>(string.IsNullOrWhiteSpace(xml) ? xml : $"<pool>{xml}</pool>").FirstOrDefault();

    public static IEnumerable<string> ParseGuestIpAddresses(string addresses) =>
        (addresses ?? string.Empty).Split([',', ';', ' ', '\r', '\n'], StringSplitOptions.RemoveEmptyEntries);

    private static List<T> ParseItems<T>(string xml) where T : new()
    {
        var items = new List<T>();
        if (string.IsNullOrWhiteSpace(xml))
            return items;
        XElement root;
        try
        {
            root = XElement.Parse(xml);
        }
        catch (System.Xml.XmlException)
        {
            return items;
        }

        foreach (var element in root.Elements())
        {
            var item = new T();
            foreach (var property in typeof(T).GetProperties())
            {
                var value = element.Attributes().FirstOrDefault(a => a.Name.LocalName.Equals(property.Name, StringComparison.OrdinalIgnoreCase))?.Value
                            ?? element.Elements().FirstOrDefault(e => e.Name.LocalName.Equals(property.Name, StringComparison.OrdinalIgnoreCase))?.Value;
                if (value != null)
                    property.SetValue(item, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
            }
            items.Add(item);
        }
        return items;
    }
}
