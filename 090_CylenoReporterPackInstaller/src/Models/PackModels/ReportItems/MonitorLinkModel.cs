/*
 * Holds a monitor link read from XML: an object type and a parameters URL cleaned up on read.
 */
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.ReportItems;

#nullable disable
public class MonitorLinkModel
{   
    [XmlElement("ObjectType")]
    public string ObjectType { get; set; }

    [XmlIgnore]
    public string ReportParametersUrl => InnerReportParametersUrl?.InnerXml.Replace("&amp;", "&")
                                                                                .Replace(" ", "")
                                                                                .Replace("\r", "")
                                                                                .Replace("\n", "")
                                                                                .Trim() 
                                            ?? string.Empty;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [XmlAnyElement("ReportParamsURL")]
    public XmlElement InnerReportParametersUrl { get; set; }
}
