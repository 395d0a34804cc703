/*
 * Holds one named widget sample parameter whose value is XML text or a nested element.
 */
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.Samples;

#nullable disable
public class WidgetSampleParameterModel
{
    [XmlAttribute("Name")]
    public string Name { get; set; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [XmlAnyElement]
    public XmlElement InnerXmlValue { get; set; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [XmlText]
    public string InnerTextValue { get; set; }

    [XmlIgnore]
    public string Value => InnerTextValue ?? InnerXmlValue?.OuterXml ?? string.Empty;
}
