// Stand-in for CarlosAg.ExcelXmlWriter (not served): a named cell style of a SpreadsheetML workbook.
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    public class WorksheetStyle
    {
        public WorksheetStyle(string id)
        {
            ID = id;
        }

        public string ID { get; set; }
        public string Name { get; set; }
        public WorksheetStyleFont Font { get; } = new WorksheetStyleFont();
        public WorksheetStyleAlignment Alignment { get; } = new WorksheetStyleAlignment();
        public WorksheetStyleBorderCollection Borders { get; } = new WorksheetStyleBorderCollection();
        public WorksheetStyleInterior Interior { get; } = new WorksheetStyleInterior();
        public string NumberFormat { get; set; }

        internal void Write(XmlWriter w)
        {
            const string ns = Workbook.SpreadsheetNs;
            w.WriteStartElement("Style", ns);
            w.WriteAttributeString("ID", ns, ID);
            if (Name != null)
            {
                w.WriteAttributeString("Name", ns, Name);
            }
            w.WriteStartElement("Alignment", ns);
            if (Alignment.Horizontal != StyleHorizontalAlignment.Automatic)
            {
                w.WriteAttributeString("Horizontal", ns, Alignment.Horizontal.ToString());
            }
            if (Alignment.Vertical != StyleVerticalAlignment.Automatic)
            {
                w.WriteAttributeString("Vertical", ns, Alignment.Vertical.ToString());
            }
            if (Alignment.Indent > 0)
            {
                w.WriteAttributeString("Indent", ns, Alignment.Indent.ToString(CultureInfo.InvariantCulture));
            }
            if (Alignment.WrapText)
            {
                w.WriteAttributeString("WrapText", ns, "1");
            }
            w.WriteEndElement();
            w.WriteStartElement("Borders", ns);
            foreach (var border in Borders)
            {
                w.WriteStartElement("Border", ns);
                w.WriteAttributeString("Position", ns, border.Position.ToString());
                w.WriteAttributeString("LineStyle", ns, border.LineStyle.ToString());
                w.WriteAttributeString("Weight", ns, border.Weight.ToString(CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
            w.WriteEndElement();
            w.WriteStartElement("Font", ns);
            if (Font.FontName != null)
            {
                w.WriteAttributeString("FontName", ns, Font.FontName);
            }
            if (Font.Size > 0)
            {
                w.WriteAttributeString("Size", ns, Font.Size.ToString(CultureInfo.InvariantCulture));
            }
            if (Font.Color != null)
            {
                w.WriteAttributeString("Color", ns, Font.Color);
            }
            if (Font.Bold)
            {
                w.WriteAttributeString("Bold", ns, "1");
            }
            if (Font.Italic)
            {
                w.WriteAttributeString("Italic", ns, "1");
            }
            if (Font.Underline != UnderlineStyle.None)
            {
                w.WriteAttributeString("Underline", ns, Font.Underline.ToString());
            }
            w.WriteEndElement();
            w.WriteStartElement("Interior", ns);
            if (Interior.Color != null)
            {
                w.WriteAttributeString("Color", ns, Interior.Color);
            }
            if (Interior.Pattern != StyleInteriorPattern.NotSet)
            {
                w.WriteAttributeString("Pattern", ns, Interior.Pattern.ToString());
            }
            w.WriteEndElement();
            if (NumberFormat != null)
            {
                w.WriteStartElement("NumberFormat", ns);
                w.WriteAttributeString("Format", ns, NumberFormat);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }

    public class WorksheetStyleFont
    {
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public string Color { get; set; }
        public string FontName { get; set; }
        public int Size { get; set; }
        public UnderlineStyle Underline { get; set; }
    }

    public class WorksheetStyleAlignment
    {
        public StyleHorizontalAlignment Horizontal { get; set; }
        public StyleVerticalAlignment Vertical { get; set; }
        public bool WrapText { get; set; }
        public int Indent { get; set; }
    }

    public class WorksheetStyleInterior
    {
        public string Color { get; set; }
        public StyleInteriorPattern Pattern { get; set; }
    }

    public class WorksheetStyleBorder
    {
        public StylePosition Position { get; set; }
        public LineStyleOption LineStyle { get; set; }
        public int Weight { get; set; }
    }

    public class WorksheetStyleBorderCollection : List<WorksheetStyleBorder>
    {
        public WorksheetStyleBorder Add(StylePosition position, LineStyleOption lineStyle, int weight)
        {
            var border = new WorksheetStyleBorder { Position = position, LineStyle = lineStyle, Weight = weight };
            Add(border);
            return border;
        }
    }
}
