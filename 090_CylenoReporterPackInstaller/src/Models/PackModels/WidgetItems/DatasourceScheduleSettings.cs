/*
 * XML model with two pairs of Active and Background integers, one under Typical and one under
 * AdvancedScalability. A missing element leaves its ScheduleParameters null.
 */
using System.Xml.Serialization;
using Cyleno.Reporter.PackInstaller.Models.PackModels.WidgetItems;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.WidgetItems
{
    public class DatasourceScheduleSettings
    {
        [XmlElement("Typical")]
        public ScheduleParameters Typical { get; set; }

        [XmlElement("AdvancedScalability")]
        public ScheduleParameters AdvancedScalability { get; set; }
    }

    public class ScheduleParameters
    {
        [XmlElement("Active")]
        public int Active { get; set; }

        [XmlElement("Background")]
        public int Background { get; set; }
    }
}
