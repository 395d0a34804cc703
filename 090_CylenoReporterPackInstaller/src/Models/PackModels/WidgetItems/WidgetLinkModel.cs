using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.WidgetItems
{
    /// <summary>
    /// Represents a linked report for a widget
    /// </summary>
    public class WidgetLinkModel
    {
        /// <summary>
        /// Name of the widget link
        /// </summary>
        [XmlAttribute("Name")]
        public string LinkName { get; set; }
        /// <summary>
        /// UID of the linked report template
        /// </summary>
        [XmlAttribute("ReportTemplateUid")]
        public Guid ReportTemplateUid { get; set; }

        /// <summary>
        /// Tag used for categorizing or filtering
        /// </summary>
        [XmlAttribute("Tag")]
        public string Tag { get; set; }

        /// <summary>
        /// Mapping of report parameters to widget parameters with defaults
        /// </summary>
        [XmlArray("ParametersMaps")]
        [XmlArrayItem("ParameterMapEntry", typeof(ParameterMapEntryModel))]
        public List<ParameterMapEntryModel> ParameterMapEntries { get; set; }

    }

    /// <summary>
    /// One mapping from a report parameter name to a widget parameter name.
    /// </summary>
    public class ParameterMapEntryModel
    {
        [XmlAttribute("ReportParameter")]
        public string ReportParameter { get; set; }

        [XmlAttribute("WidgetParameter")]
        public string WidgetParameter { get; set; }

        /// <summary>
        /// The element text gives the default value used for this report-to-widget parameter
        /// mapping.
        /// </summary>
        [XmlText]
        public string DefaultValue { get; set; }
    }
}
