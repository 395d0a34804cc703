/*
 * XML model of one report template entry in a report pack manifest. Attributes and child lists map
 * through XmlSerializer, while the XmlIgnore properties, such as Uid, the template texts and
 * ReportType, are never read from the XML and keep their defaults. ObjectType reaches the XML
 * through a byte surrogate, and license restrictions are captured as a raw element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Cyleno.Reporter.PackInstaller.Models.Enums;
using Cyleno.Reporter.PackInstaller.Models.PackModels.DataSources;
using Cyleno.Reporter.PackInstaller.Models.PackModels.Parameters;
using Cyleno.Reporter.PackInstaller.Models.PackModels.ReportItems;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.Templates
{
    public class ReportTemplateModel
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("DisplayName")]
        public string DisplayName { get; set; }

        [XmlAttribute("EnableUICache")]
        public bool EnableUiCache { get; set; } = true;

        [XmlAttribute("Definition")]
        public string DefinitionFileName { get; set; }

        [XmlAttribute("WebViewTemplate")]
        public string WebViewDefinition { get; set; }

        [XmlAttribute("FormParametersSource")]
        public string ParametersFormFileName { get; set; }

        [XmlAttribute("PreviewImage")]
        public string PreviewImage { get; set; }

        [XmlAttribute("State")]
        public string TemplateState { get; set; }

        [XmlAttribute("FreeVersion")]
        public bool IsFreeVersion { get; set; } = true;

        [XmlAttribute("SIDVisibility")]
        public bool IsSidVisibility { get; set; } = true;

        [XmlAttribute("Visible")]
        public bool IsVisible { get; set; } = true;

        [XmlAttribute("CustomChart")]
        public bool IsCustomChart { get; set; }

        /// <summary>
        /// XmlSerializer cannot map a nullable value type to an attribute, so this byte surrogate
        /// carries ObjectType, and the setter wraps the byte into the nullable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("ObjectType")]
        public byte ObjectTypeSerializable
        {
            // The getter throws when ObjectType is null. ShouldSerializeObjectTypeSerializable keeps the
            // serializer from reading it in that case.
            get => ObjectType!.Value;
            set => ObjectType = value;
        }

        /// <summary>
        /// This follows the ShouldSerialize{Property} convention, so serializers that honor it,
        /// such as Json.NET, leave out ObjectType when it is null.
        /// </summary>
        public bool ShouldSerializeObjectType()
        {
            return ObjectType.HasValue;
        }

        /// <summary>
        /// XmlSerializer finds this method by name before writing ObjectTypeSerializable and skips
        /// the attribute when ObjectType is null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeObjectTypeSerializable()
        {
            return ObjectType.HasValue;
        }

        /// <summary>
        /// DefaultValue only makes XmlSerializer skip writing the attribute when its value equals
        /// All. It assigns nothing on read, so a missing attribute leaves the enum's zero value.
        /// </summary>
        [XmlAttribute("Infrastructure")]
        [DefaultValue(InfrastructureType.All)]
        public InfrastructureType Infrastructure { get; set; }

        [XmlArray("Tags")]
        [XmlArrayItem("Tag", typeof(TagModel))]
        public List<TagModel> ReportTags { get; set; }

        [XmlArray("MonitorLinks")]
        [XmlArrayItem("MonitorLink", typeof(MonitorLinkModel))]
        public List<MonitorLinkModel> MonitorLinks { get; set; }

        [XmlArray("Parameters")]
        [XmlArrayItem("Parameter", typeof(TemplateParameterModel))]
        public List<TemplateParameterModel> ReportTemplateParameters { get; set; }

        [XmlArray("DataSources")]
        [XmlArrayItem("DataSource", typeof(DataSourceModel))]
        public List<DataSourceModel> ReportTemplateDataSources { get; set; }


        /// <summary>
        /// Captures an otherwise unmapped child element named LicenseRestrictions as a raw
        /// XmlElement, and stays null when the template has none.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAnyElement("LicenseRestrictions")]
        public XmlElement? LicenseRestrictionsElement { get; set; }

        [XmlIgnore]
        public Guid Uid { get; set; }

        [XmlIgnore]
        public string Description { get; set; }

        [XmlIgnore]
        public string RdlTemplate { get; set; }

        [XmlIgnore]
        public string WebTemplate { get; set; }

        [XmlIgnore]
        public string VmrTemplate { get; set; }

        [XmlIgnore]
        public ReportTemplateType ReportType { get; set; }

        [XmlIgnore]
        public DefinitionType DefinitionType { get; set; }

        [XmlIgnore]
        public byte? ObjectType { get; set; }

        /// <summary>
        /// Returns the element's inner text, or an empty string when the element is absent.
        /// </summary>
        [XmlIgnore]
        public string LicenseRestrictions => LicenseRestrictionsElement?.InnerText ?? string.Empty;


        /// <summary>
        /// The lists start empty, so a template without Tags, MonitorLinks, Parameters or
        /// DataSources elements still has non-null collections.
        /// </summary>
        public ReportTemplateModel()
        {
            ReportTags = new();
            MonitorLinks = new();
            ReportTemplateDataSources = new();
            ReportTemplateParameters = new();
        }
    }
}
