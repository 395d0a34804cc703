/*
 * Describes a sample dashboard shipped in a pack: display data, preview images, layout, position,
 * infrastructure, publish and visibility flags, and its widget list. The constructor starts the
 * widget list empty. SampleSignature builds an identifying string from four of these values and
 * returns it as processed by Encryption.EncryptData.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using SelvoVio;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.Samples;

#nullable disable
public class DashboardSampleModel
{
    public DashboardSampleModel()
    {
        Widgets = new List<WidgetSampleModel>();
    }

    [XmlAttribute("Name")]
    public string Name { get; set; }

    [XmlAttribute("Description")]
    public string Description { get; set; }

    [XmlAttribute("PreviewImage")]
    public string PreviewFileName { get; set; }

    [XmlAttribute("PreviewImageHover")]
    public string PreviewHoverFileName { get; set; }

    [XmlAttribute("FreeVersion")]
    public bool IsFreeVersion { get; set; } = true;

    [XmlAttribute("DashboardColor")]
    public string Color { get; set; }

    [XmlAttribute("Layout")]
    public byte Layout { get; set; }

    [XmlAttribute("Position")]
    public int Position { get; set; }

    [XmlAttribute("Infrastructure")]
    public InfrastructureType Infrastructure { get; set; }

    [XmlArray("Widgets")]
    [XmlArrayItem("Widget", typeof(WidgetSampleModel))]
    public List<WidgetSampleModel> Widgets { get; set; }

    [XmlAttribute("IsBuiltIn")]
    public bool IsBuiltIn { get; set; }

    [XmlAttribute("Publish")]
    public bool IsPublish { get; set; } = true;

    [XmlAttribute("Disabled")]
    public bool Disabled { get; set; }

    [XmlAttribute("SIDVisibility")]
    public bool SidVisibility { get; set; } = true;

    [XmlIgnore]
    public string SampleSignature
    {
        get
        {
            // Only Name, IsFreeVersion, Infrastructure and Layout go in, so samples that differ
            // only in other fields produce the same input. For example, Name "Sales", free
            // version, InfrastructureType.All and Layout 2 give
            // "Name_Sales_FreeVersion_True_Infrastructure_All_Layout_2".
            string concatString = $"{$"{$"Name_{Name}_"}FreeVersion_{IsFreeVersion}_"}Infrastructure_{Infrastructure}_";
            concatString += $"Layout_{Layout}";

            return Encryption.EncryptData(concatString);
        }
    }
}
