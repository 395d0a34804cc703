// Stand-in for Excel (a host program these machines lack): a sheet of a SpreadsheetML workbook, its cells
// addressed by explicit row and column indexes, and the shapes, links, pivot tables and charts 012 asks for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        private static readonly XNamespace Ss = Workbook.Ss;
        internal const double DefaultRowHeight = 15, DefaultColumnWidth = 48;

        private readonly XElement _sheet;
        internal readonly XElement Table;

        internal Worksheet(Workbook parent, XElement sheet)
        {
            Parent = parent;
            _sheet = sheet;
            Table = sheet.Element(Ss + "Table");
            if (Table == null)
            {
                sheet.AddFirst(Table = new XElement(Ss + "Table"));
            }
            Normalize();
            var visible = sheet.Element(Workbook.X + "WorksheetOptions")?.Element(Workbook.X + "Visible")?.Value;
            Visible = visible == "SheetHidden" ? XlSheetVisibility.xlSheetHidden
                : visible == "SheetVeryHidden" ? XlSheetVisibility.xlSheetVeryHidden : XlSheetVisibility.xlSheetVisible;
        }

        public Workbook Parent { get; }
        public string Name { get => (string)_sheet.Attribute(Ss + "Name"); set => _sheet.SetAttributeValue(Ss + "Name", value); }
        /// <summary>
        /// Any value is kept, even hiding the last visible sheet, which Excel refuses with an
        /// error.
        /// </summary>
        public XlSheetVisibility Visible { get; set; }
        public Range Cells => new Range(this, 1, 1, Excel.Range.Max, Excel.Range.Max, false);
        public Range Columns => new Range(this, 1, 1, Excel.Range.Max, Excel.Range.Max, true);
        public RangeIndexer Range => new RangeIndexer(this);
        public Shapes Shapes { get; } = new Shapes();
        public Hyperlinks Hyperlinks => new Hyperlinks();

        public Range get_Range(object Cell1, object Cell2 = null) => Range[Cell1, Cell2];

        /// <summary>A SpreadsheetML sheet holds no pivot table: any name fails as an unknown one does in Excel.</summary>
        public object PivotTables(object Index = null) =>
            throw new COMException("Unable to get the PivotTables property: no pivot table " + Index + " on sheet " + Name + ".", unchecked((int)0x800A03EC));

        /// <summary>A SpreadsheetML sheet holds no chart: any index fails as an unknown one does in Excel.</summary>
        public object ChartObjects(object Index = null) =>
            throw new COMException("Unable to get the ChartObjects property: no chart " + Index + " on sheet " + Name + ".", unchecked((int)0x800A03EC));

        /// <summary>Writes the sheet's visibility into its options before the workbook is saved.</summary>
        internal void WriteOptions()
        {
            var options = _sheet.Element(Workbook.X + "WorksheetOptions");
            if (options == null)
            {
                _sheet.Add(options = new XElement(Workbook.X + "WorksheetOptions"));
            }
            options.Element(Workbook.X + "Visible")?.Remove();
            if (Visible != XlSheetVisibility.xlSheetVisible)
            {
                options.Add(new XElement(Workbook.X + "Visible", Visible == XlSheetVisibility.xlSheetHidden ? "SheetHidden" : "SheetVeryHidden"));
            }
        }

        /// <summary>Gives every row, cell and column its explicit index, so cells can be found and moved.</summary>
        private void Normalize()
        {
            Table.SetAttributeValue(Ss + "ExpandedColumnCount", null);
            Table.SetAttributeValue(Ss + "ExpandedRowCount", null);
            var column = 0;
            foreach (var c in Table.Elements(Ss + "Column"))
            {
                column = c.Attribute(Ss + "Index") != null ? (int)c.Attribute(Ss + "Index") : column + 1;
                c.SetAttributeValue(Ss + "Index", column);
                column += (int?)c.Attribute(Ss + "Span") ?? 0;
            }
            var row = 0;
            foreach (var r in Table.Elements(Ss + "Row"))
            {
                row = r.Attribute(Ss + "Index") != null ? (int)r.Attribute(Ss + "Index") : row + 1;
                r.SetAttributeValue(Ss + "Index", row);
                var cell = 0;
                foreach (var c in r.Elements(Ss + "Cell"))
                {
                    cell = c.Attribute(Ss + "Index") != null ? (int)c.Attribute(Ss + "Index") : cell + 1;
                    c.SetAttributeValue(Ss + "Index", cell);
                    cell += (int?)c.Attribute(Ss + "MergeAcross") ?? 0;
                }
            }
        }

        internal IEnumerable<XElement> Rows(int first, int last) =>
            Table.Elements(Ss + "Row").Where(r => (int)r.Attribute(Ss + "Index") >= first && (int)r.Attribute(Ss + "Index") <= last);

        internal XElement Row(int index, bool create)
        {
            var row = Rows(index, index).FirstOrDefault();
            if (row == null && create)
            {
                row = new XElement(Ss + "Row", new XAttribute(Ss + "Index", index));
                var next = Table.Elements(Ss + "Row").FirstOrDefault(r => (int)r.Attribute(Ss + "Index") > index);
                if (next != null)
                {
                    next.AddBeforeSelf(row);
                }
                else
                {
                    Table.Add(row);
                }
            }
            return row;
        }

        internal XElement Cell(int row, int column, bool create)
        {
            var r = Row(row, create);
            var cell = r?.Elements(Ss + "Cell").FirstOrDefault(c => (int)c.Attribute(Ss + "Index") == column);
            if (cell == null && create)
            {
                cell = new XElement(Ss + "Cell", new XAttribute(Ss + "Index", column));
                var next = r.Elements(Ss + "Cell").FirstOrDefault(c => (int)c.Attribute(Ss + "Index") > column);
                if (next != null)
                {
                    next.AddBeforeSelf(cell);
                }
                else
                {
                    r.Add(cell);
                }
            }
            return cell;
        }

        internal XElement Column(int index, bool create)
        {
            var column = Table.Elements(Ss + "Column").FirstOrDefault(c => (int)c.Attribute(Ss + "Index") == index);
            if (column == null && create)
            {
                column = new XElement(Ss + "Column", new XAttribute(Ss + "Index", index));
                var next = Table.Elements(Ss + "Column").FirstOrDefault(c => (int)c.Attribute(Ss + "Index") > index);
                if (next != null)
                {
                    next.AddBeforeSelf(column);
                }
                else
                {
                    Table.AddFirst(column);
                }
            }
            return column;
        }
    }

    /// <summary>The sheet's Range[Cell1, Cell2] property.</summary>
    public class RangeIndexer
    {
        private readonly Worksheet _sheet;

        internal RangeIndexer(Worksheet sheet)
        {
            _sheet = sheet;
        }

        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                // Only address strings are accepted; a Range argument, which Excel also takes,
                // fails the cast.
                var first = _sheet.Cells.Address((string)Cell1);
                if (Cell2 == null || Cell2 == Type.Missing)
                {
                    return first;
                }
                var second = _sheet.Cells.Address((string)Cell2);
                return new Range(_sheet, Math.Min(first.Row, second.Row), Math.Min(first.Column, second.Column),
                    Math.Max(first.LastRow, second.LastRow), Math.Max(first.LastColumn, second.LastColumn), false);
            }
        }
    }

    public class Hyperlinks
    {
        /// <summary>Links the anchor's first cell to the address, showing the given text.</summary>
        public object Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
        {
            var range = (Range)Anchor;
            var cell = range.Sheet.Cell(range.Row, range.Column, true);
            // SubAddress and ScreenTip are ignored, whereas Excel stores them with the link.
            cell.SetAttributeValue(Workbook.Ss + "HRef", Address);
            if (TextToDisplay is string text)
            {
                range.FormulaLocal = text;
            }
            return range;
        }
    }

    public class PivotTable
    {
        private readonly List<PivotField> _fields = new List<PivotField>();

        public WorkbookConnection Connection { get; private set; }

        public object PivotFields(object Index = null)
        {
            var field = Index is int position
                ? (position >= 1 && position <= _fields.Count ? _fields[position - 1] : null)
                : _fields.FirstOrDefault(f => f.Name == Index as string);
            return field ?? throw new COMException("Unable to get the PivotFields property: no field " + Index + ".", unchecked((int)0x800A03EC));
        }

        public void ChangeConnection(WorkbookConnection conn) => Connection = conn;
    }

    public class PivotField
    {
        public string Name { get; set; }
        public XlPivotFieldOrientation Orientation { get; set; }
        public object ShowDetail { get; set; }
    }

    public class ChartObject
    {
        public Chart Chart { get; } = new Chart();

        /// <summary>
        /// Nothing is removed here, whereas Excel deletes the chart from its sheet.
        /// </summary>
        public object Delete() => true;
    }

    public class Chart
    {
        public ChartTitle ChartTitle { get; } = new ChartTitle();
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }
}
