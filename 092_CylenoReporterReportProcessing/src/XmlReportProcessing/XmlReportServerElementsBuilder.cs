/*
 * Static factories that build report-definition fragments as LINQ to XML elements: text boxes,
 * lines, tablix rows, cells and grouping members, sort expressions, rectangles, page breaks and a
 * custom metadata block. Every builder except the metadata block and the scope parameter takes its
 * namespace from the caller, so each fragment matches the report it will be inserted into. Each
 * builder returns a new detached element, and callers such as XmlReportInfo attach it to the tree.
 * Optional children go through XmlCustomExtensions.CreateOptionalXElement, with the condition or
 * value decided at the call.
 */
using System.Xml.Linq;
using Cyleno.Reporter.ReportProcessing.Extensions;

namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing;

internal static class XmlReportServerElementsBuilder
{
    /// <summary>
    /// Namespace for the custom metadata elements, fixed here instead of being taken from the
    /// report.
    /// </summary>
    private static readonly XNamespace Custom = "http://www.w3.org/2001/XMLSchema-instance";

    /// <summary>
    /// Produces the metadata container with three empty child sections (BusinessView, CustomFilter
    /// and ReportSections) ready to be filled later.
    /// </summary>
    public static XElement MakeDefaultCustomMetaInformation() => 
        new(Custom + "CylenoReporterMetaInformation"
            , new XElement(Custom + "BusinessView")
            , new XElement(Custom + "CustomFilter")
            , new XElement(Custom + "ReportSections"));

    /// <summary>
    /// Builds a styled label textbox in Segoe UI with 10pt left and right padding and 5pt top and
    /// bottom padding. Each optional part depends on an argument: Visibility/Hidden when visible is
    /// false, zero LeftIndent and HangingIndent when hasIndent is true, and Height, Width,
    /// BackgroundColor and a solid Border coloured borderColor only when their strings are
    /// non-empty. With the arguments SetReportName passes (height "1.2cm", width "8.5in", empty
    /// border and background), the size and indent conditions hold while the background and border
    /// ones do not.
    /// </summary>
    public static XElement MakeLabelTextbox(XNamespace? ns, string name, string value, string fontSize, string? color, bool hasIndent, string height, string width, string borderColor, string backgroundColor, string fontWeight, bool visible = true) =>
        new(ns + "Textbox"
            , new XAttribute("Name", name)
            , new XElement(ns + "CanGrow", "true")
            , new XElement(ns + "KeepTogether", "true")
            , XmlCustomExtensions.CreateOptionalXElement(ns + "Visibility", () => !visible, new XElement(ns + "Hidden", "true"))
            , new XElement(
                ns + "Paragraphs"
                , new XElement(
                    ns + "Paragraph"
                    , new XElement(
                        ns + "TextRuns"
                        , new XElement(
                            ns + "TextRun"
                            , new XElement(ns + "Value", value)
                            , new XElement(
                                ns + "Style"
                                , new XElement(ns + "FontFamily", "Segoe UI")
                                , new XElement(ns + "FontSize", fontSize)
                                , new XElement(ns + "FontWeight", fontWeight)
                                , XmlCustomExtensions.CreateOptionalXElement(ns + "Color", color))))
                    , new XElement(ns + "Style")
                    , XmlCustomExtensions.CreateOptionalXElement(ns + "LeftIndent", () => hasIndent, "0cm")
                    , XmlCustomExtensions.CreateOptionalXElement(ns + "HangingIndent", () => hasIndent, "0cm")))
            , XmlCustomExtensions.CreateOptionalXElement(ns + "Height", () => !string.IsNullOrEmpty(height), height)
            , XmlCustomExtensions.CreateOptionalXElement(ns + "Width", () => !string.IsNullOrEmpty(width), width)
            , new XElement(ns + "Style",
                     XmlCustomExtensions.CreateOptionalXElement(ns + "BackgroundColor", () => !string.IsNullOrEmpty(backgroundColor), backgroundColor)
                     , XmlCustomExtensions.CreateOptionalXElement(
                             ns + "Border"
                             , () => !string.IsNullOrEmpty(borderColor)
                             , new[]
                             {
                                 new XElement(ns + "Style", "Solid")
                                 , new XElement(ns + "Color", borderColor)
                             })
                     , new XElement(ns + "PaddingLeft", "10pt")
                     , new XElement(ns + "PaddingRight", "10pt")
                     , new XElement(ns + "PaddingTop", "5pt")
                     , new XElement(ns + "PaddingBottom", "5pt")
            )
        );

    /// <summary>
    /// Builds a positioned textbox. Unlike MakeLabelTextbox, it always writes Top, Left, Height,
    /// Width and ZIndex as given, fixes the font weight at Normal, sets the border to None and uses
    /// 2pt padding on every side; only Color goes through the optional helper.
    /// </summary>
    public static XElement MakeTextbox(XNamespace? ns, string name, string value, string top, string left, string height, string width, string zIndex, string fontFamily, string fontSize, string? color = null) =>
        new(ns + "Textbox"
            , new XAttribute("Name", name)
            , new XElement(ns + "CanGrow", "true")
            , new XElement(ns + "KeepTogether", "true")
            , new XElement(ns + "Paragraphs"
                , new XElement(ns + "Paragraph"
                    , new XElement(ns + "TextRuns"
                        , new XElement(ns + "TextRun"
                            , new XElement(ns + "Value", value)
                            , new XElement(ns + "Style"
                                , new XElement(ns + "FontFamily", fontFamily)
                                , new XElement(ns + "FontSize", fontSize)
                                , new XElement(ns + "FontWeight", "Normal")
                                , XmlCustomExtensions.CreateOptionalXElement(ns + "Color", color))))
                    , new XElement(ns + "Style")))
            , new XElement(ns + "Top", top)
            , new XElement(ns + "Left", left)
            , new XElement(ns + "Height", height)
            , new XElement(ns + "Width", width)
            , new XElement(ns + "ZIndex", zIndex)
            , new XElement(ns + "Style"
                , new XElement(ns + "Border", new XElement(ns + "Style", "None"))
                , new XElement(ns + "PaddingLeft", "2pt")
                , new XElement(ns + "PaddingRight", "2pt")
                , new XElement(ns + "PaddingTop", "2pt")
                , new XElement(ns + "PaddingBottom", "2pt")));

    /// <summary>
    /// Builds a line item whose Border carries the drawing settings: colour #2c6e97 and width
    /// 0.75pt are fixed, and borderStyle supplies only the style value.
    /// </summary>
    public static XElement MakeLine(XNamespace? ns, string name, string top, string left, string height, string width, string zIndex, string borderStyle) =>
        new(ns + "Line"
            , new XAttribute("Name", name)
            , new XElement(ns + "Top", top)
            , new XElement(ns + "Left", left)
            , new XElement(ns + "Height", height)
            , new XElement(ns + "Width", width)
            , new XElement(ns + "ZIndex", zIndex)
            , new XElement(ns + "Style", new XElement(
                                             ns + "Border"
                                             , new XElement(ns + "Style", borderStyle)
                                             , new XElement(ns + "Color", "#2c6e97")
                                             , new XElement(ns + "Width", "0.75pt"))));

    /// <summary>
    /// Builds a TablixMembers pair: a first member kept with the group after it, then a detail
    /// group whose visibility toggles on a textbox named groupContent plus name, so name "Region"
    /// gives ToggleItem "groupContentRegion". Hidden is requested only when showGroupContent is
    /// false, so the details are initially hidden unless the caller asks to show them.
    /// </summary>
    public static XElement MakeDrillDownNode(XNamespace? ns, string name, XElement sortExpression, bool showGroupContent)
    {
        var toggleItem = "groupContent" + name;
        // The detail group's Name attribute is the same fixed string on every call, whatever name
        // is passed. sortExpression is inserted as-is between the Group and the nested members,
        // and MakeSortExpression produces a matching element.
        return new(ns + "TablixMembers"
            , new XElement(
                ns + "TablixMember"
                , new XElement(ns + "KeepWithGroup", "After")
                , new XElement(ns + "KeepTogether", "true"))
            , new XElement(ns + "TablixMember"
                , new XElement(ns + "Group"
                    , new XAttribute("Name", "tblData_Details_Group")
                    , new XElement(ns + "DataElementName", "Detail"))
                , sortExpression
                , new XElement(ns + "TablixMembers", new XElement(ns + "TablixMember"))
                , new XElement(ns + "Visibility"
                    , XmlCustomExtensions.CreateOptionalXElement(ns + "Hidden", () => !showGroupContent, "true")
                    , new XElement(ns + "ToggleItem", toggleItem))
                , new XElement(ns + "DataElementName", "Detail_Collection")
                , new XElement(ns + "DataElementOutput", "Output")
                , new XElement(ns + "KeepTogether", "true")));
    }

    /// <summary>
    /// content may be a single TablixCell or a sequence of them, because XElement flattens
    /// enumerable content into separate children; MakeTablixCell supplies the single cells.
    /// </summary>
    public static XElement MakeTablixRow(XNamespace? ns, string height, object content) =>
        new(ns + "TablixRow",
            new XElement(ns + "Height", height),
            new XElement(ns + "TablixCells", content));

    /// <summary>
    /// Wraps one report item, or a sequence of them, in CellContents inside a new cell.
    /// </summary>
    public static XElement MakeTablixCell(XNamespace? ns, object content) =>
        new(ns + "TablixCell", new XElement(ns + "CellContents", content));

    /// <summary>
    /// Returns the SortExpressions wrapper holding exactly one SortExpression, in the form
    /// MakeDrillDownNode expects for sortExpression; expression and direction are written verbatim.
    /// </summary>
    public static XElement MakeSortExpression(XNamespace? ns, string expression, string direction) =>
        new(ns + "SortExpressions",
            new XElement(ns + "SortExpression",
                new XElement(ns + "Value", expression),
                new XElement(ns + "Direction", direction)));

    /// <summary>
    /// Text run with a fixed small grey style (Segoe UI, 8pt, #444444), for callers that need no
    /// styling choices.
    /// </summary>
    public static XElement MakeTextRun(XNamespace? ns, string value) =>
        new(ns + "TextRun",
            new XElement(ns + "Value", value),
            new XElement(
                ns + "Style",
                new XElement(ns + "FontFamily", "Segoe UI"),
                new XElement(ns + "FontSize", "8pt"),
                new XElement(ns + "Color", "#444444")));

    /// <summary>
    /// Alignment is written twice, on the run style and on the paragraph style, and vertical
    /// alignment is fixed at Middle. The run's weight is written as SemiBold. A null content or
    /// fontColor gives an empty Value or Color element instead of leaving it out.
    /// </summary>
    public static XElement MakeParagraphs(XNamespace? ns, string fontFamily, string fontSize, string? fontColor, string fontWeight, string align, string? content) =>
        new(ns + "Paragraphs",
            new XElement(
                ns + "Paragraph",
                new XElement(
                    ns + "TextRuns",
                    new XElement(
                        ns + "TextRun",
                        new XElement(ns + "Value", content),
                        new XElement(
                            ns + "Style",
                            new XElement(ns + "FontFamily", fontFamily),
                            new XElement(ns + "FontSize", fontSize),
                            new XElement(ns + "Color", fontColor),
                            new XElement(ns + "TextAlign", align),
                            new XElement(ns + "VerticalAlign", "Middle"),
                            new XElement(ns + "FontWeight", "SemiBold")))),
                new XElement(
                    ns + "Style",
                    new XElement(ns + "TextAlign", align),
                    new XElement(ns + "VerticalAlign", "Middle"))));

    /// <summary>
    /// Builds a banner textbox around ready-made paragraphs, such as those from MakeParagraphs. The
    /// Name attribute gets a "Textbox" suffix, so name "header" becomes "headerTextbox". LINQ to
    /// XML converts the bool and int arguments, giving "true", "false" and, for zIndex 3, "3".
    /// Position and size are added only for non-empty strings, while ZIndex, a borderless style and
    /// backgroundColor are always written.
    /// </summary>
    public static XElement MakeTextBoxBanner(XNamespace? ns, XElement? paragraphs, string name, string backgroundColor, int zIndex, string? top, string? left, string? width, string? height) =>
        new(
            ns + "Textbox",
            new XAttribute("Name", name + "Textbox"),
            new XElement(ns + "CanGrow", true),
            new XElement(ns + "CanShrink", false),
            new XElement(ns + "KeepTogether", true),
            paragraphs,
            XmlCustomExtensions.CreateOptionalXElement(ns + "Top", () => !string.IsNullOrEmpty(top), top),
            XmlCustomExtensions.CreateOptionalXElement(ns + "Left", () => !string.IsNullOrEmpty(left), left),
            XmlCustomExtensions.CreateOptionalXElement(ns + "Width", () => !string.IsNullOrEmpty(width), width),
            XmlCustomExtensions.CreateOptionalXElement(ns + "Height", () => !string.IsNullOrEmpty(height), height),
            new XElement(ns + "ZIndex", zIndex),
            new XElement(
                ns + "Style",
                new XElement(ns + "Border", new XElement(ns + "Style", "None")),
                new XElement(ns + "BackgroundColor", backgroundColor)
            )
        );

    /// <summary>
    /// Builds a borderless rectangle that holds content under ReportItems. Top, Left, Width and
    /// Height are each written only when non-empty, including width even though it is declared
    /// non-nullable.
    /// </summary>
    public static XElement MakeRectangle(XNamespace? ns, string rectangleName, string? left, string? top, string width, 
        string? height, object content) =>
        new(ns + "Rectangle",
            new XAttribute(XName.Get("Name"), rectangleName),
            new XElement(ns + "ReportItems", content),
            XmlCustomExtensions.CreateOptionalXElement(ns + "Top", () => !string.IsNullOrEmpty(top), top),
            XmlCustomExtensions.CreateOptionalXElement(ns + "Left", () => !string.IsNullOrEmpty(left), left),
            XmlCustomExtensions.CreateOptionalXElement(ns + "Width", () => !string.IsNullOrEmpty(width), width),
            XmlCustomExtensions.CreateOptionalXElement(ns + "Height", () => !string.IsNullOrEmpty(height), height),
            new XElement(ns + "Style",
                new XElement(ns + "Border",
                    new XElement(ns + "Style", "None"))));

    /// <summary>
    /// Builds a page-break element that sets only BreakLocation and no other break settings.
    /// </summary>
    public static XElement MakePageBreak(XNamespace? ns) =>
        new(ns + "PageBreak",
            new XElement(ns + "BreakLocation", "End"));

    /// <summary>
    /// Builds an unnamespaced root element with one id child per entry, trimming only space
    /// characters, so the entries " 12" and "7 " give ids 12 and 7. An empty array gives a root
    /// with no children, and a null array throws from Select.
    /// </summary>
    public static XElement MakeScopeParameter(string[] ids) => new XElement("root", ids.Select(i => new XElement("id", i.Trim(' '))));
}
