// Stand-in for CarlosAg.ExcelXmlWriter (not served): sheets, rows and cells of a SpreadsheetML workbook.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    public class Worksheet
    {
        public Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public WorksheetTable Table { get; } = new WorksheetTable();
        public WorksheetOptions Options { get; } = new WorksheetOptions();
        public WorksheetAutoFilter AutoFilter { get; } = new WorksheetAutoFilter();

        internal void Write(XmlWriter w)
        {
            w.WriteStartElement("Worksheet", Workbook.SpreadsheetNs);
            w.WriteAttributeString("Name", Workbook.SpreadsheetNs, Name);
            Table.Write(w);
            Options.Write(w);
            if (!string.IsNullOrEmpty(AutoFilter.Range))
            {
                w.WriteStartElement("AutoFilter", Workbook.ExcelNs);
                w.WriteAttributeString("Range", Workbook.ExcelNs, AutoFilter.Range);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }

    public class WorksheetAutoFilter
    {
        public string Range { get; set; }
    }

    /// <summary>The sheet's view options: the selected sheet and frozen panes.</summary>
    public class WorksheetOptions
    {
        public bool Selected { get; set; }
        public bool FreezePanes { get; set; }
        public int SplitHorizontal { get; set; }
        public int TopRowBottomPane { get; set; }
        public int ActivePane { get; set; }

        internal void Write(XmlWriter w)
        {
            w.WriteStartElement("WorksheetOptions", Workbook.ExcelNs);
            if (Selected)
            {
                w.WriteElementString("Selected", Workbook.ExcelNs, string.Empty);
            }
            if (FreezePanes)
            {
                w.WriteElementString("FreezePanes", Workbook.ExcelNs, string.Empty);
                w.WriteElementString("FrozenNoSplit", Workbook.ExcelNs, string.Empty);
            }
            if (SplitHorizontal > 0)
            {
                w.WriteElementString("SplitHorizontal", Workbook.ExcelNs, SplitHorizontal.ToString(CultureInfo.InvariantCulture));
                w.WriteElementString("TopRowBottomPane", Workbook.ExcelNs, TopRowBottomPane.ToString(CultureInfo.InvariantCulture));
            }
            if (ActivePane > 0)
            {
                w.WriteElementString("ActivePane", Workbook.ExcelNs, ActivePane.ToString(CultureInfo.InvariantCulture));
            }
            w.WriteEndElement();
        }
    }

    public class WorksheetTable
    {
        public WorksheetColumnCollection Columns { get; } = new WorksheetColumnCollection();
        public WorksheetRowCollection Rows { get; } = new WorksheetRowCollection();

        internal void Write(XmlWriter w)
        {
            w.WriteStartElement("Table", Workbook.SpreadsheetNs);
            foreach (var column in Columns)
            {
                w.WriteStartElement("Column", Workbook.SpreadsheetNs);
                if (column.Width > 0)
                {
                    w.WriteAttributeString("Width", Workbook.SpreadsheetNs, column.Width.ToString(CultureInfo.InvariantCulture));
                }
                if (!string.IsNullOrEmpty(column.StyleID))
                {
                    w.WriteAttributeString("StyleID", Workbook.SpreadsheetNs, column.StyleID);
                }
                w.WriteEndElement();
            }
            foreach (var row in Rows)
            {
                row.Write(w);
            }
            w.WriteEndElement();
        }
    }

    public class WorksheetColumn
    {
        public WorksheetColumn()
        {
        }

        public WorksheetColumn(int width)
        {
            Width = width;
        }

        public int Width { get; set; }
        public string StyleID { get; set; }
    }

    public class WorksheetColumnCollection : List<WorksheetColumn>
    {
        public WorksheetColumn Add()
        {
            var column = new WorksheetColumn();
            Add(column);
            return column;
        }
    }

    public class WorksheetRowCollection : List<WorksheetRow>
    {
        public WorksheetRow Add()
        {
            var row = new WorksheetRow();
            Add(row);
            return row;
        }
    }

    public class WorksheetRow
    {
        public WorksheetCellCollection Cells { get; } = new WorksheetCellCollection();

        internal void Write(XmlWriter w)
        {
            w.WriteStartElement("Row", Workbook.SpreadsheetNs);
            foreach (var cell in Cells)
            {
                cell.Write(w);
            }
            w.WriteEndElement();
        }
    }

    public class WorksheetCellCollection : List<WorksheetCell>
    {
        public WorksheetCell Add()
        {
            return Add(new WorksheetCell());
        }

        public WorksheetCell Add(string text)
        {
            return Add(new WorksheetCell(text));
        }

        public WorksheetCell Add(string text, DataType type, string styleID)
        {
            return Add(new WorksheetCell(text, type, styleID));
        }

        public new WorksheetCell Add(WorksheetCell cell)
        {
            base.Add(cell);
            return cell;
        }
    }

    public class WorksheetCellData
    {
        public string Text { get; set; }
        public DataType Type { get; set; } = DataType.NotSet;
    }

    /// <summary>A cell: its data, style, link, merge and (1-based) column index.</summary>
    public class WorksheetCell
    {
        public WorksheetCell()
        {
        }

        public WorksheetCell(string text) : this(text, DataType.String, null)
        {
        }

        public WorksheetCell(string text, string styleID) : this(text, DataType.String, styleID)
        {
        }

        public WorksheetCell(string text, DataType type) : this(text, type, null)
        {
        }

        public WorksheetCell(string text, DataType type, string styleID)
        {
            Data.Text = text;
            Data.Type = type;
            StyleID = styleID;
        }

        public WorksheetCellData Data { get; } = new WorksheetCellData();
        public string StyleID { get; set; }
        public string HRef { get; set; }
        public string Formula { get; set; }
        public int MergeAcross { get; set; }
        public int MergeDown { get; set; }
        public int Index { get; set; }

        internal void Write(XmlWriter w)
        {
            w.WriteStartElement("Cell", Workbook.SpreadsheetNs);
            WriteAttribute(w, "Index", Index);
            WriteAttribute(w, "MergeAcross", MergeAcross);
            WriteAttribute(w, "MergeDown", MergeDown);
            if (!string.IsNullOrEmpty(StyleID))
            {
                w.WriteAttributeString("StyleID", Workbook.SpreadsheetNs, StyleID);
            }
            if (!string.IsNullOrEmpty(HRef))
            {
                w.WriteAttributeString("HRef", Workbook.SpreadsheetNs, HRef);
            }
            if (!string.IsNullOrEmpty(Formula))
            {
                w.WriteAttributeString("Formula", Workbook.SpreadsheetNs, Formula);
            }
            if (Data.Type != DataType.NotSet && Data.Text != null)
            {
                w.WriteStartElement("Data", Workbook.SpreadsheetNs);
                w.WriteAttributeString("Type", Workbook.SpreadsheetNs, Data.Type.ToString());
                w.WriteString(Data.Text);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private static void WriteAttribute(XmlWriter w, string name, int value)
        {
            if (value > 0)
            {
                w.WriteAttributeString(name, Workbook.SpreadsheetNs, value.ToString(CultureInfo.InvariantCulture));
            }
        }
    }
}
