/*
 * XML models for pack manifests. BasePackSchema holds the attributes shared by every pack kind,
 * and each derived class names its own root element and adds the lists that kind carries.
 * XmlSerializer assigns only the attributes that are present, so the property initializers act as
 * defaults for any that are missing.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Cyleno.Reporter.PackInstaller.Models.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels
{
    public class BasePackSchema
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("UID")]
        public Guid Uid { get; set; }

        [XmlAttribute("Order")]
        public int Order { get; set; } = 0;

        [XmlAttribute("Version")]
        public int Version { get; set; } = 0;

        /// <summary>
        /// Missing Basic, FreeVersion, SIDVisibility and Visible attributes read as true, and a
        /// missing IsBuiltIn reads as false.
        /// </summary>
        [XmlAttribute("Basic")]
        public bool IsBasic { get; set; } = true;

        [XmlAttribute("FreeVersion")]
        public bool IsFreeVersion { get; set; } = true;

        [XmlAttribute("SIDVisibility")]
        public bool IsSidVisibility { get; set; } = true;

        [XmlAttribute("Visible")]
        public bool Visible { get; set; } = true;

        [XmlAttribute("Infrastructure")]
        public InfrastructureType Infrastructure { get; set; }

        [XmlAttribute("ModuleType")]
        public ExtensionModuleType ModuleType { get; set; }

        [XmlAttribute("IsBuiltIn")]
        public bool IsBuiltIn { get; set; } = false;

        [XmlElement("Description")]
        public string Description { get; set; }
    }

    [XmlRoot("ReportPack")]
    public class ReportPackModel : BasePackSchema
    {
        public ReportPackModel()
        {
            // This runs before the serializer fills the object, so a ModuleType attribute in the
            // manifest still overrides it.
            ModuleType = ExtensionModuleType.ReportPack;
        }

        /// <summary>
        /// This property has no initializer, so a newly constructed ReportPackModel starts with
        /// ReportTemplates null, unlike ParameterTypes.
        /// </summary>
        [XmlArray("Reports")]
        [XmlArrayItem("Report", typeof(Templates.ReportTemplateModel))]
        public System.Collections.Generic.List<Templates.ReportTemplateModel> ReportTemplates { get; set; }

        [XmlArray("ReportParameterTypes")]
        [XmlArrayItem("Parameter", typeof(Parameters.TemplateParameterTypeModel))]
        public System.Collections.Generic.List<Parameters.TemplateParameterTypeModel> ParameterTypes { get; set; } = new();
    }

    /// <summary>
    /// There is no constructor here, so ModuleType keeps the enum's zero value unless the manifest
    /// supplies the attribute.
    /// </summary>
    [XmlRoot("ResourcePack")]
    public class ResourcePackModel : BasePackSchema
    {
        [XmlArray("ReportParameterTypes")]
        [XmlArrayItem("Parameter", typeof(Parameters.TemplateParameterTypeModel))]
        public System.Collections.Generic.List<Parameters.TemplateParameterTypeModel> ParameterTypes { get; set; } = new();
    }

    [XmlRoot("SamplePack")]
    public class SamplePackModel : BasePackSchema
    {
        public SamplePackModel()
        {
            // Dashboards starts as an empty list, so a manifest without a Dashboards element still
            // yields a non-null list.
            ModuleType = ExtensionModuleType.SamplePack;
            Dashboards = new();
        }

        [XmlArray("Dashboards")]
        [XmlArrayItem("Dashboard", typeof(Samples.DashboardSampleModel))]
        public System.Collections.Generic.List<Samples.DashboardSampleModel> Dashboards { get; set; }
    }

    [XmlRoot("WidgetPack")]
    public class WidgetPackModel : BasePackSchema
    {
        public WidgetPackModel()
        {
            ModuleType = ExtensionModuleType.WidgetPack;
            WidgetTemplates = new();
        }

        [XmlArray("Widgets")]
        [XmlArrayItem("Widget", typeof(Templates.WidgetTemplateModel))]
        public System.Collections.Generic.List<Templates.WidgetTemplateModel> WidgetTemplates { get; set; }

        /// <summary>
        /// This uses the same item type as the report and resource packs, but under the
        /// ParameterTypes/ParameterType element names instead of ReportParameterTypes/Parameter.
        /// </summary>
        [XmlArray("ParameterTypes")]
        [XmlArrayItem("ParameterType", typeof(Parameters.TemplateParameterTypeModel))]
        public System.Collections.Generic.List<Parameters.TemplateParameterTypeModel> ParameterTypes { get; set; } = new();

    }
}
