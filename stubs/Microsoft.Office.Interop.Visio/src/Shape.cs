// Stand-in for Visio (a host program these machines lack): a shape with its ShapeSheet cells, named rows,
// sub-shapes and text. Lengths are kept in inches, Visio's internal unit; a sub-shape's pin is measured from
// its group's lower-left corner, as in Visio.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Visio
{
    public class Shape
    {
        private readonly Dictionary<Tuple<short, short, short>, Cell> _cells = new Dictionary<Tuple<short, short, short>, Cell>();
        private readonly Dictionary<Tuple<short, short>, string> _rowNames = new Dictionary<Tuple<short, short>, string>();
        private readonly List<Tuple<int, int, short, short>> _charProps = new List<Tuple<int, int, short, short>>();

        /// <summary>The named cells 012 and the file use, by section, row and cell.</summary>
        private static readonly Dictionary<string, short[]> CellNames = new Dictionary<string, short[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "PinX", new short[] { 1, 1, 0 } }, { "PinY", new short[] { 1, 1, 1 } }, { "Width", new short[] { 1, 1, 2 } },
            { "Height", new short[] { 1, 1, 3 } }, { "BeginX", new short[] { 1, 9, 0 } }, { "BeginY", new short[] { 1, 9, 1 } },
            { "EndX", new short[] { 1, 9, 2 } }, { "EndY", new short[] { 1, 9, 3 } }, { "PageWidth", new short[] { 1, 10, 0 } },
            { "PageHeight", new short[] { 1, 10, 1 } },
        };

        internal Shape(Page page, string name, bool pageSheet = false)
        {
            ContainingPage = page;
            NameU = name;
            if (page != null && !pageSheet && name != "ThePage")
            {
                ID16 = page.NextId();
            }
            Shapes = new Shapes(page, this);
        }

        public Page ContainingPage { get; }
        public Document Document => ContainingPage?.Document;
        public Shape Parent { get; internal set; }
        internal short ID16 { get; private set; }
        public int ID => ID16;
        public string NameU { get; set; }
        public string Name { get => NameU; set => NameU = value; }
        public string NameID => "Sheet." + ID;
        public string Text { get; set; } = string.Empty;
        public Master Master { get; private set; }
        public Shapes Shapes { get; }
        public Characters Characters => new Characters(this);
        internal bool OneD { get; private set; }

        public CellsSRCIndexer CellsSRC => new CellsSRCIndexer(this);
        public CellsUIndexer CellsU => new CellsUIndexer(this);

        public Cell get_CellsSRC(short Section, short Row, short Column) => Cell(Section, Row, Column);

        public Cell get_CellsU(string localeIndependentCellName)
        {
            if (CellNames.TryGetValue(localeIndependentCellName, out var src))
            {
                return Cell(src[0], src[1], src[2]);
            }
            var parts = localeIndependentCellName.Split('.');
            if (parts.Length >= 2 && parts[0] == "Prop")
            {
                var row = _rowNames.FirstOrDefault(r => r.Key.Item1 == (short)VisSectionIndices.visSectionProp && r.Value == parts[1]);
                if (row.Value != null)
                {
                    var cell = parts.Length > 2 && parts[2] == "Label" ? VisCellIndices.visCustPropsLabel : VisCellIndices.visCustPropsValue;
                    return Cell(row.Key.Item1, row.Key.Item2, (short)cell);
                }
            }
            throw new COMException("Unexpected end of file: no cell " + localeIndependentCellName + ".", unchecked((int)0x86DB0BB8));
        }

        /// <summary>Whether the shape has the named cell: a cell of the table above or of a named row.</summary>
        public short get_CellExistsU(string localeSpecificCellName, short fExistsLocally)
        {
            // fExistsLocally is ignored here. In Visio a nonzero value counts only the shape's own
            // cells, not those it inherits from its master. Only the cells of the table and named
            // Prop rows count here, so a cell Visio always has, such as LocPinX, reads as missing.
            try
            {
                get_CellsU(localeSpecificCellName);
                return -1;
            }
            catch (COMException)
            {
                return 0;
            }
        }

        /// <summary>Inserts a row at the index (rows from it on move down) and gives back its index.</summary>
        public short AddRow(short Section, short Row, short RowTag) => AddRows(Section, Row, RowTag, 1);

        public short AddRows(short Section, short Row, short RowTag, short RowCount)
        {
            // RowTag is ignored, and any negative Row appends after the section's last row. In
            // Visio only visRowLast appends, and the tag sets the row's type.
            var first = Row < 0 ? (short)(_cells.Keys.Where(k => k.Item1 == Section).Select(k => (int)k.Item2).DefaultIfEmpty(-1).Max() + 1) : Row;
            foreach (var key in _cells.Keys.Where(k => k.Item1 == Section && k.Item2 >= first).OrderByDescending(k => k.Item2).ToList())
            {
                var cell = _cells[key];
                _cells.Remove(key);
                _cells[Tuple.Create(key.Item1, (short)(key.Item2 + RowCount), key.Item3)] = cell.MovedTo((short)(key.Item2 + RowCount));
            }
            foreach (var key in _rowNames.Keys.Where(k => k.Item1 == Section && k.Item2 >= first).OrderByDescending(k => k.Item2).ToList())
            {
                var name = _rowNames[key];
                _rowNames.Remove(key);
                _rowNames[Tuple.Create(key.Item1, (short)(key.Item2 + RowCount))] = name;
            }
            for (var i = 0; i < RowCount; i++)
            {
                _rowNames[Tuple.Create(Section, (short)(first + i))] = "Row_" + (first + i + 1);
            }
            return first;
        }

        /// <summary>Sets the formulas of the cells given as (section, row, cell) triples.</summary>
        public short SetFormulas(ref Array SRCStream, ref Array formulaArray, short Flags)
        {
            // Flags are ignored and every formula is read in universal syntax. In Visio the flags
            // choose, among other things, universal or local syntax.
            for (var i = 0; i < formulaArray.Length; i++)
            {
                Cell(Convert.ToInt16(SRCStream.GetValue(3 * i)), Convert.ToInt16(SRCStream.GetValue(3 * i + 1)),
                    Convert.ToInt16(SRCStream.GetValue(3 * i + 2))).FormulaU = Convert.ToString(formulaArray.GetValue(i), CultureInfo.InvariantCulture);
            }
            return (short)formulaArray.Length;
        }

        public void SendToBack()
        {
            var siblings = Parent?.Shapes ?? ContainingPage.Shapes;
            siblings.Remove(this);
            siblings.Insert(this);
        }

        public void Delete() => (Parent?.Shapes ?? ContainingPage.Shapes).Remove(this);

        /// <summary>Wraps the shape in a group of its own.</summary>
        public Shape Group() => Selection.Group(ContainingPage, new List<Shape> { this });

        /// <summary>Puts the group's shapes back on the page (or its parent) and removes the group.</summary>
        public void Ungroup()
        {
            var siblings = Parent?.Shapes ?? ContainingPage.Shapes;
            foreach (Shape child in Shapes)
            {
                Shapes.Remove(child);
                // The group's lower-left corner is taken as its pin minus half its size. Visio
                // subtracts the group's LocPin, which need not be the centre.
                child.PinX += PinX - Width / 2;
                child.PinY += PinY - Height / 2;
                siblings.Add(child);
            }
            Delete();
        }

        /// <summary>
        /// Any section, row and cell is created on first use, so CellsSRC never fails in this stub.
        /// Visio raises an error for a cell the shape does not have.
        /// </summary>
        internal Cell Cell(short section, short row, short column)
        {
            var key = Tuple.Create(section, row, column);
            if (!_cells.TryGetValue(key, out var cell))
            {
                _cells[key] = cell = new Cell(this, section, row, column);
            }
            return cell;
        }

        internal double PinX { get => Cell(1, 1, 0).ResultIU; set => Cell(1, 1, 0).ResultIU = value; }
        internal double PinY { get => Cell(1, 1, 1).ResultIU; set => Cell(1, 1, 1).ResultIU = value; }
        internal double Width => Cell(1, 1, 2).ResultIU;
        internal double Height => Cell(1, 1, 3).ResultIU;

        /// <summary>The pin measured on the page, through the groups the shape sits in.</summary>
        internal double PagePinX => PinX + (Parent == null ? 0 : Parent.PagePinX - Parent.Width / 2);
        internal double PagePinY => PinY + (Parent == null ? 0 : Parent.PagePinY - Parent.Height / 2);

        internal void SetSize(double width, double height)
        {
            Cell(1, 1, 2).ResultIU = width;
            Cell(1, 1, 3).ResultIU = height;
        }

        internal void SetCharProps(int begin, int end, short cell, short value) => _charProps.Add(Tuple.Create(begin, end, cell, value));

        /// <summary>A copy of a master's (or another shape's) shape, placed on the page.</summary>
        internal static Shape Copy(Shape template, Page page, Master master)
        {
            var copy = new Shape(page, template.NameU ?? master?.NameU ?? "Sheet") { Master = master, OneD = template.OneD, Text = template.Text };
            foreach (var cell in template._cells.Values)
            {
                copy.Cell(cell.S, cell.R, cell.C).CopyFrom(cell);
            }
            foreach (var row in template._rowNames)
            {
                copy._rowNames[row.Key] = row.Value;
            }
            foreach (Shape child in template.Shapes)
            {
                var childCopy = Copy(child, page, child.Master);
                page?.Shapes.Remove(childCopy);
                copy.Shapes.Add(childCopy);
            }
            page?.Shapes.Add(copy);
            return copy;
        }

        internal IEnumerable<XElement> CellsXml() =>
            _cells.Values.Where(c => c.FormulaU.Length > 0)
                .Select(c => new XElement("Cell", new XAttribute("S", c.S), new XAttribute("R", c.R), new XAttribute("C", c.C),
                    new XAttribute("F", c.FormulaU), new XAttribute("V", c.ResultIU.ToString("R", CultureInfo.InvariantCulture))))
                .Concat(_rowNames.Select(r => new XElement("Row", new XAttribute("S", r.Key.Item1), new XAttribute("R", r.Key.Item2), new XAttribute("N", r.Value))));

        internal XElement ToXml() =>
            new XElement("Shape",
                ID16 > 0 ? new XAttribute("ID", ID16) : null,
                NameU != null ? new XAttribute("NameU", NameU) : null,
                Master != null ? new XAttribute("Master", Master.NameU) : null,
                OneD ? new XAttribute("OneD", 1) : null,
                Text.Length > 0 ? new XAttribute("Text", Text) : null,
                CellsXml(),
                _charProps.Select(p => new XElement("Char", new XAttribute("Begin", p.Item1), new XAttribute("End", p.Item2),
                    new XAttribute("C", p.Item3), new XAttribute("V", p.Item4))),
                Shapes.Cast<Shape>().Select(s => s.ToXml()));

        internal IEnumerable<XElement> ConnectsXml() =>
            new[] { Tuple.Create("Begin", Cell(1, 9, 0)), Tuple.Create("End", Cell(1, 9, 2)) }
                .Where(e => e.Item2.GlueTarget != null)
                .Select(e => new XElement("Connect", new XAttribute("From", ID), new XAttribute("Cell", e.Item1),
                    new XAttribute("To", e.Item2.GlueTarget.Shape.ID), new XAttribute("ToCell", e.Item2.GlueTarget.C)));

        internal void LoadCells(XElement xml)
        {
            foreach (var cell in xml?.Elements("Cell") ?? Enumerable.Empty<XElement>())
            {
                Cell((short)(int)cell.Attribute("S"), (short)(int)cell.Attribute("R"), (short)(int)cell.Attribute("C")).FormulaU = (string)cell.Attribute("F");
            }
            foreach (var row in xml?.Elements("Row") ?? Enumerable.Empty<XElement>())
            {
                _rowNames[Tuple.Create((short)(int)row.Attribute("S"), (short)(int)row.Attribute("R"))] = (string)row.Attribute("N");
            }
            foreach (var name in new[] { "Width", "Height" }.Where(n => xml?.Attribute(n) != null))
            {
                get_CellsU(name).FormulaU = (string)xml.Attribute(name);
            }
        }

        internal static Shape FromXml(Page page, XElement xml, Masters masters)
        {
            var shape = new Shape(page, (string)xml.Attribute("NameU"), page == null);
            if (xml.Attribute("ID") != null)
            {
                shape.ID16 = (short)(int)xml.Attribute("ID");
                page?.Seen(shape.ID16);
            }
            var master = (string)xml.Attribute("Master");
            if (master != null && masters != null && masters.Cast<Master>().Any(m => m.NameU == master))
            {
                shape.Master = masters[master];
            }
            shape.OneD = (int?)xml.Attribute("OneD") == 1;
            shape.Text = (string)xml.Attribute("Text") ?? string.Empty;
            shape.LoadCells(xml);
            foreach (var child in xml.Elements("Shape"))
            {
                shape.Shapes.Add(FromXml(page, child, masters));
            }
            return shape;
        }
    }

    /// <summary>The shape's CellsSRC[section, row, cell] property.</summary>
    public class CellsSRCIndexer
    {
        private readonly Shape _shape;

        internal CellsSRCIndexer(Shape shape)
        {
            _shape = shape;
        }

        public Cell this[short Section, short Row, short Column] => _shape.get_CellsSRC(Section, Row, Column);
    }

    /// <summary>The shape's CellsU[name] property.</summary>
    public class CellsUIndexer
    {
        private readonly Shape _shape;

        internal CellsUIndexer(Shape shape)
        {
            _shape = shape;
        }

        public Cell this[string localeIndependentCellName] => _shape.get_CellsU(localeIndependentCellName);
    }
}
