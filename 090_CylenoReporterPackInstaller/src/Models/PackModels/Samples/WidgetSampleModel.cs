/*
 * Describes one widget in a sample dashboard: its type, caption, linked report, size, grid
 * position and named parameters. The parameters are read from a "Parameters" wrapper, and the
 * constructor starts that list empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.Samples;

#nullable disable
public class WidgetSampleModel
{
    public WidgetSampleModel()
    {
        Parameters = new List<WidgetSampleParameterModel>();
    }

    [XmlAttribute("Type")]
    public string Type { get; set; }

    [XmlAttribute("Caption")]
    public string Caption { get; set; }

    /// <summary>
    /// The ReportID attribute is kept as a string and is never parsed into a number.
    /// </summary>
    [XmlAttribute("ReportID")]
    public string ReportUid { get; set; }

    [XmlAttribute("Width")]
    public int Width { get; set; }

    [XmlAttribute("Height")]
    public int Height { get; set; }

    [XmlAttribute("PositionX")]
    public int PositionX { get; set; }

    [XmlAttribute("PositionY")]
    public int PositionY { get; set; }

    [XmlArray("Parameters")]
    [XmlArrayItem("Parameter", typeof(WidgetSampleParameterModel))]
    public List<WidgetSampleParameterModel> Parameters { get; set; }
}
