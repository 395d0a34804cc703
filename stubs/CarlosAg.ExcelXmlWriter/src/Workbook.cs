// Stand-in for CarlosAg.ExcelXmlWriter (not served): a workbook saved as a SpreadsheetML (Excel 2003 XML) file.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    public enum DataType { NotSet, String, Number, Boolean, DateTime, Error }
    public enum StylePosition { NotSet, Left, Top, Right, Bottom }
    public enum LineStyleOption { NotSet, None, Continuous, Dash, Dot, DashDot, DashDotDot, SlantDashDot, Double }
    public enum StyleHorizontalAlignment { Automatic, Left, Center, Right, Fill, Justify, CenterAcrossSelection, Distributed }
    public enum StyleVerticalAlignment { Automatic, Top, Bottom, Center, Justify, Distributed }
    public enum UnderlineStyle { None, Single, Double, SingleAccounting, DoubleAccounting }
    public enum StyleInteriorPattern { NotSet, None, Solid, Gray75, Gray50, Gray25, Gray125, Gray0625 }

    /// <summary>The workbook: its document properties, styles and sheets; Save writes the SpreadsheetML file.</summary>
    public class Workbook
    {
        internal const string SpreadsheetNs = "urn:schemas-microsoft-com:office:spreadsheet";
        internal const string OfficeNs = "urn:schemas-microsoft-com:office:office";
        internal const string ExcelNs = "urn:schemas-microsoft-com:office:excel";

        public DocumentProperties Properties { get; } = new DocumentProperties();
        public WorksheetStyleCollection Styles { get; } = new WorksheetStyleCollection();
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        public void Save(string filename)
        {
            using (var stream = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                Save(stream);
            }
        }

        public void Save(Stream stream)
        {
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (var w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", SpreadsheetNs);
                w.WriteAttributeString("xmlns", "o", null, OfficeNs);
                w.WriteAttributeString("xmlns", "x", null, ExcelNs);
                w.WriteAttributeString("xmlns", "ss", null, SpreadsheetNs);
                Properties.Write(w);
                w.WriteStartElement("Styles", SpreadsheetNs);
                foreach (var style in Styles)
                {
                    style.Write(w);
                }
                w.WriteEndElement();
                foreach (var sheet in Worksheets)
                {
                    sheet.Write(w);
                }
                w.WriteEndElement();
            }
        }
    }

    public class DocumentProperties
    {
        public string Title { get; set; }
        public string Author { get; set; }
        public string Company { get; set; }

        internal void Write(XmlWriter w)
        {
            w.WriteStartElement("DocumentProperties", Workbook.OfficeNs);
            WriteIfSet(w, "Title", Title);
            WriteIfSet(w, "Author", Author);
            WriteIfSet(w, "Company", Company);
            w.WriteEndElement();
        }

        private static void WriteIfSet(XmlWriter w, string name, string value)
        {
            if (value != null)
            {
                w.WriteElementString(name, Workbook.OfficeNs, value);
            }
        }
    }

    public class WorksheetCollection : List<Worksheet>
    {
        public Worksheet Add(string name)
        {
            var sheet = new Worksheet(name);
            Add(sheet);
            return sheet;
        }
    }

    /// <summary>
    /// Empty in this stub, so there is no Add(string id) creating a style; the library's collection
    /// has one that returns the new WorksheetStyle.
    /// </summary>
    public class WorksheetStyleCollection : List<WorksheetStyle>
    {
    }
}
