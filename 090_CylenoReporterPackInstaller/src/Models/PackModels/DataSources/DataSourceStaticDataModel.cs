using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.DataSources;

#nullable disable
/// <summary>
/// One key/value row of static data for a data source.
/// </summary>
public class DataSourceStaticDataModel
{
    [XmlAttribute("Key")]
    public string Key { get; set; }

    [XmlAttribute("Value")]
    public string Value { get; set; }
}
