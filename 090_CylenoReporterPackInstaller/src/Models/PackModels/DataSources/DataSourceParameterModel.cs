/*
 * Holds a data source parameter read from XML. Its value may be plain text or a nested XML
 * element.
 */
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.DataSources;

#nullable disable
public class DataSourceParameterModel
{
    [XmlAttribute("ParameterName")]
    public string Name { get; set; }

    [XmlAttribute("ParameterType")]
    public string Type { get; set; }

    [XmlAttribute("SourceParameterName")]
    public string SourceName { get; set; }

    [XmlAttribute("IsBehaviorParameter")]
    public bool IsBehaviorParameter { get; set; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [XmlAnyElement]
    public XmlElement InnerXmlValue { get; set; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [XmlText]
    public string InnerTextValue { get; set; }

    [XmlIgnore]
    public string Value => InnerTextValue ?? InnerXmlValue?.OuterXml ?? string.Empty;
}
