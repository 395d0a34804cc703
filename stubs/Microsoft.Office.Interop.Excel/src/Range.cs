// Stand-in for Excel (a host program these machines lack): a rectangular block of a sheet's cells.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Range : IEnumerable
    {
        internal const int Max = 1048576;
        private static readonly XNamespace Ss = Workbook.Ss;
        private readonly bool _columns;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn, bool columns)
        {
            Sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
            _columns = columns;
        }

        internal Worksheet Sheet { get; }
        public int Row { get; }
        public int Column { get; }
        internal int LastRow { get; }
        internal int LastColumn { get; }

        /// <summary>Cells[row, column] counted from this range's first cell, or an address such as "A1", "A1:B2" or "A:BV".</summary>
        public object this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is string address)
                {
                    return Address(address);
                }
                if (_columns && (ColumnIndex == null || ColumnIndex == Type.Missing))
                {
                    var c = Column + (int)RowIndex - 1;
                    return new Range(Sheet, Row, c, LastRow, c, false);
                }
                var row = Row + (int)RowIndex - 1;
                var column = Column + (int)ColumnIndex - 1;
                return new Range(Sheet, row, column, row, column, false);
            }
        }

        /// <summary>The range's columns, one range each.</summary>
        public Range Columns => new Range(Sheet, Row, Column, LastRow, LastColumn, true);

        /// <summary>The text of the first cell as typed in: its formula, else its value; empty when there is none.</summary>
        public object FormulaLocal
        {
            get
            {
                var cell = Sheet.Cell(Row, Column, false);
                return (string)cell?.Attribute(Ss + "Formula") ?? cell?.Element(Ss + "Data")?.Value ?? string.Empty;
            }
            set
            {
                var text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
                for (var row = Row; row <= Math.Min(LastRow, Row + 65535); row++)
                {
                    for (var column = Column; column <= Math.Min(LastColumn, Column + 16383); column++)
                    {
                        var cell = Sheet.Cell(row, column, true);
                        cell.SetAttributeValue(Ss + "Formula", text.StartsWith("=") ? text : null);
                        cell.Element(Ss + "Data")?.Remove();
                        if (!text.StartsWith("=") && text.Length > 0)
                        {
                            var number = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
                            cell.Add(new XElement(Ss + "Data", new XAttribute(Ss + "Type", number ? "Number" : "String"), text));
                        }
                    }
                }
            }
        }

        /// <summary>The height of the first row, in points.</summary>
        public object RowHeight
        {
            // Only the first row is read, whereas Excel gives null when the rows of the range
            // differ in height.
            get => (double?)Sheet.Row(Row, false)?.Attribute(Ss + "Height") ?? Worksheet.DefaultRowHeight;
            set
            {
                for (var row = Row; row <= LastRow && row < Row + 65536; row++)
                {
                    Sheet.Row(row, true).SetAttributeValue(Ss + "Height", Convert.ToDouble(value, CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>The width of the range's columns, in points.</summary>
        public object Width =>
            Enumerable.Range(Column, Math.Min(LastColumn, Column + 16383) - Column + 1)
                .Sum(c => (double?)Sheet.Column(c, false)?.Attribute(Ss + "Width") ?? Worksheet.DefaultColumnWidth);

        /// <summary>Removes the range's cells, moving the cells right of them to the left (or those below up).</summary>
        public object Delete(object Shift = null)
        {
            var count = LastColumn - Column + 1;
            // With no Shift given, Excel picks the direction from the range's shape; this stub
            // always shifts left.
            var up = Shift is XlDeleteShiftDirection direction && direction == XlDeleteShiftDirection.xlShiftUp;
            if (up)
            {
                // Excel shifts the cells below up; this stub throws instead.
                throw new COMException("Deleting cells upwards is not supported.", unchecked((int)0x800A03EC));
            }
            foreach (var row in Sheet.Rows(Row, LastRow).ToList())
            {
                Shift_(row.Elements(Ss + "Cell"), count);
            }
            if (Row == 1 && LastRow == Max)
            {
                Shift_(Sheet.Table.Elements(Ss + "Column"), count);
            }
            return true;
        }

        private void Shift_(System.Collections.Generic.IEnumerable<XElement> elements, int count)
        {
            foreach (var element in elements.ToList())
            {
                var index = (int)element.Attribute(Ss + "Index");
                if (index >= Column && index <= LastColumn)
                {
                    element.Remove();
                }
                else if (index > LastColumn)
                {
                    element.SetAttributeValue(Ss + "Index", index - count);
                }
            }
        }

        internal Range Address(string address)
        {
            var parts = address.Split(':');
            var first = Parse(parts[0], address);
            var last = parts.Length > 1 ? Parse(parts[1], address) : first;
            return new Range(Sheet, first.Item1 ?? 1, first.Item2 ?? 1, last.Item1 ?? Max, last.Item2 ?? Max, false);
        }

        private static Tuple<int?, int?> Parse(string reference, string address)
        {
            var match = Regex.Match(reference.Replace("$", string.Empty).ToUpperInvariant(), "^([A-Z]{0,3})([0-9]*)$");
            if (!match.Success || reference.Length == 0)
            {
                throw new COMException("'" + address + "' is not a cell address.", unchecked((int)0x800A03EC));
            }
            int? column = null;
            if (match.Groups[1].Length > 0)
            {
                column = match.Groups[1].Value.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
            }
            int? row = match.Groups[2].Length > 0 ? int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) : (int?)null;
            return Tuple.Create(row, column);
        }

        public IEnumerator GetEnumerator()
        {
            if (_columns)
            {
                for (var c = Column; c <= LastColumn; c++)
                {
                    yield return new Range(Sheet, Row, c, LastRow, c, false);
                }
                yield break;
            }
            for (var r = Row; r <= LastRow; r++)
            {
                for (var c = Column; c <= LastColumn; c++)
                {
                    yield return new Range(Sheet, r, c, r, c, false);
                }
            }
        }
    }
}
