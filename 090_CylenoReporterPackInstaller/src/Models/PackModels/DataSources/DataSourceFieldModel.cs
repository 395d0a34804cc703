/*
 * Holds a data source field's name and type, both read from XML attributes.
 */
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.DataSources;

#nullable disable
public class DataSourceFieldModel
{
    [XmlAttribute("Name")]
    public string Name { get; set; }

    [XmlAttribute("Type")]
    public string Type { get; set; }
}
