/*
 * XML model of a single report under a Report root element, which keeps ReportData as a raw
 * XElement instead of mapping it to typed properties.
 */
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.Templates
{
    [XmlRoot("Report")]
    public class OfflineReportTemplate
    {
        [XmlElement("Description")]
        public string Description { get; set; }

        [XmlElement("ReportData")]
        public XElement ReportData { get; set; }

        [XmlElement("ReportId")]
        public string ReportUid { get; set; }
    }
}
