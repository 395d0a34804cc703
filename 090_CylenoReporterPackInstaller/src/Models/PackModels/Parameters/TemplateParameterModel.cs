/*
 * Describes one template parameter read from XML attributes: naming, type, layout position,
 * limits, grouping and validation settings. Its default value is the element's text or nested XML.
 * Name and DefaultValue are computed on read and never serialized. Missing attributes leave the
 * property initializers in place, so Visible defaults to true and GroupType to an empty string,
 * not null.
 */
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.Parameters;

#nullable disable
public class TemplateParameterModel
{
    [XmlIgnore]
    public string Name => string.IsNullOrEmpty(ParameterName) ? SpParameterName : ParameterName;

    [XmlAttribute("ParamName")]
    public string ParameterName { get; set; }

    [XmlAttribute("SPParamName")]
    public string SpParameterName { get; set; }

    [XmlAttribute("Name")]
    public string DisplayName { get; set; }

    [XmlAttribute("Type")]
    public string ParameterTypeName { get; set; }

    [XmlAttribute("Required")]
    public bool IsRequired { get; set; }

    [XmlAttribute("EmptyText")]
    public string EmptyText { get; set; }

    [XmlAttribute("PostfixText")]
    public string PostFixText { get; set; }

    [XmlAttribute("Visible")]
    public bool IsVisible { get; set; } = true;

    /// <summary>
    /// Index, ColumnIndex and PageIndex are bytes, so only 0 to 255 fit.
    /// </summary>
    [XmlAttribute("Index")]
    public byte Index { get; set; }

    [XmlAttribute("ColumnIndex")]
    public byte ColumnIndex { get; set; }

    [XmlAttribute("PageIndex")]
    public byte PageIndex { get; set; }

    [XmlAttribute("MinValue")]
    public float MinValue { get; set; }

    [XmlAttribute("MaxValue")]
    public float MaxValue { get; set; }

    [XmlAttribute("LableWidth")]
    public int LableWidth { get; set; }

    [XmlAttribute("ParameterWidth")]
    public int ParameterWidth { get; set; }

    [XmlAttribute("OldName")]
    public string OldName { get; set; }

    [XmlAttribute("ParameterType")]
    public string ParameterType { get; set; }

    [XmlAttribute("GroupType")]
    public string GroupType { get; set; } = string.Empty;

    [XmlAttribute("PostBack")]
    public string PostBack { get; set; }

    [XmlAttribute("Group")]
    public string Group { get; set; }

    [XmlAttribute("Validator")]
    public string Validator { get; set; }

    [XmlAttribute("ValueType")]
    public string ValueType { get; set; }

    [XmlAttribute("SQLSelectCommand")]
    public string SqlSelectCommand { get; set; }

    [XmlAttribute("GroupDirection")]
    public string GroupDirection { get; set; }

    [XmlAttribute("GroupValue")]
    public string GroupValue { get; set; }

    [XmlAttribute("GroupName")]
    public string GroupName { get; set; }

    [XmlAttribute("Order")]
    public int Order { get; set; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [XmlAnyElement]
    public XmlElement InnerXmlValue { get; set; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [XmlText]
    public string InnerTextValue { get; set; }

    [XmlIgnore]
    public string DefaultValue => (InnerTextValue ?? InnerXmlValue?.OuterXml ?? string.Empty).Trim(' ', '\n', '\r');
}
