/*
 * Describes a widget template in a pack: names, description, preview, source, CSS and form files,
 * default size and visibility flags. It also reads parameter and data source lists, widget links
 * and schedule settings from XML. ObjectTypeTmp is the serialized form of the nullable ObjectType,
 * which is not written to XML directly.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.PackInstaller.Models.PackModels.DataSources;
using Cyleno.Reporter.PackInstaller.Models.PackModels.Parameters;
using Cyleno.Reporter.PackInstaller.Models.PackModels.WidgetItems;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.Templates;

#nullable disable
public class WidgetTemplateModel
{
    public WidgetTemplateModel()
    {
        WidgetTemplateDataSources = new List<DataSourceModel>();
        WidgetTemplateParameters = new List<TemplateParameterModel>();
    }

    [XmlAttribute("Name")]
    public string Name { get; set; }

    [XmlAttribute("DisplayName")]
    public string DisplayName { get; set; }

    [XmlElement("Description")]
    public string Description { get; set; }

    [XmlAttribute("PreviewImage")]
    public string PreviewFileName { get; set; }

    [XmlAttribute("SourceCode")]
    public string SourceFileName { get; set; }

    [XmlAttribute("CSS")]
    public string StyleFileName { get; set; }

    [XmlAttribute("FormParametersSource")]
    public string ParametersFormFileName { get; set; }

    [XmlAttribute("Infrastructure")]
    [DefaultValue(InfrastructureType.All)]
    public InfrastructureType Infrastructure { get; set; }

    [XmlAttribute("ObjectType")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public byte ObjectTypeTmp
    {
        get => ObjectType ?? 0;
        set => ObjectType = value;
    }

    [XmlAttribute("ReportBased")]
    public bool IsReportBased { get; set; }

    [XmlAttribute("WidthDefault")]
    public int WidthDefault { get; set; }

    [XmlAttribute("HeightDefault")]
    public int HeightDefault { get; set; }

    [XmlArray("Parameters")]
    [XmlArrayItem("Parameter", typeof(TemplateParameterModel))]
    public List<TemplateParameterModel> WidgetTemplateParameters { get; set; }

    [XmlArray("DataSources")]
    [XmlArrayItem("DataSource", typeof(DataSourceModel))]
    public List<DataSourceModel> WidgetTemplateDataSources { get; set; }

    [XmlAttribute("SIDVisibility")]
    public bool IsSidVisibility { get; set; } = true;

    [XmlAttribute("FreeVersion")]
    public bool IsFreeVersion { get; set; } = true;

    [XmlAttribute("Visible")]
    public bool IsVisible { get; set; } = true;

    [XmlArray("WidgetLinks")]
    [XmlArrayItem("WidgetLink", typeof(WidgetLinkModel))]
    public List<WidgetLinkModel> WidgetLinks { get; set; }

    [XmlElement("ScheduleSettings")]
    public DatasourceScheduleSettings ScheduleSettings { get; set; }

    [XmlIgnore]
    public byte? ObjectType { get; set; }
}
