// Stand-in for Visio (a host program these machines lack): a page with its page sheet and shapes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Visio
{
    public class Page
    {
        private short _lastId;

        internal Page(Document document, string name)
        {
            Document = document;
            NameU = name;
            PageSheet = new Shape(this, "ThePage");
            // Every new page is 210 mm by 297 mm here, while in Visio the size comes from the
            // drawing's template or settings.
            PageSheet.Cell(1, 10, 0).FormulaU = "210 mm";
            PageSheet.Cell(1, 10, 1).FormulaU = "297 mm";
            Shapes = new Shapes(this, null);
        }

        public Document Document { get; }
        public Application Application => Document.Application;
        public string NameU { get; set; }
        public string Name { get => NameU; set => NameU = value; }
        /// <summary>
        /// The ID is the page's current 1-based position, so it shifts when an earlier page is
        /// deleted. Visio keeps a page's ID fixed.
        /// </summary>
        public int ID => Index;
        public short Index => (short)Document.Pages.IndexOf(this);
        public Shape PageSheet { get; }
        public Shapes Shapes { get; }

        internal short NextId() => ++_lastId;

        internal void Seen(short id) => _lastId = Math.Max(_lastId, id);

        /// <summary>Drops a master, a shape or a selection with its centre at (x, y) inches.</summary>
        public Shape Drop(object ObjectToDrop, double xPos, double yPos)
        {
            switch (ObjectToDrop)
            {
                case Master master:
                    return Place(Shape.Copy(master.Shape, this, master), xPos, yPos);
                case Selection selection:
                    return DropCopies(selection.Cast<Shape>().ToList(), xPos, yPos);
                case Shape shape:
                    return Place(Shape.Copy(shape, this, shape.Master), xPos, yPos);
                default:
                    throw new COMException("Only a master, a shape or a selection can be dropped.", unchecked((int)0x86DB0B4E));
            }
        }

        /// <summary>
        /// Drops each object at its (x, y) pair and gives back the new shapes' IDs; an empty entry drops the
        /// last object given before it again.
        /// </summary>
        public short DropManyU(ref Array ObjectsToInstance, ref Array xyArray, out Array IDArray)
        {
            var ids = new short[ObjectsToInstance.Length];
            object last = null;
            for (var i = 0; i < ids.Length; i++)
            {
                var x = Convert.ToDouble(xyArray.GetValue(2 * i));
                var y = Convert.ToDouble(xyArray.GetValue(2 * i + 1));
                last = ObjectsToInstance.GetValue(i) ?? last;
                ids[i] = Drop(last, x, y).ID16;
            }
            IDArray = ids;
            return (short)ids.Length;
        }

        /// <summary>Imports a picture file as a shape of the picture's size (at 96 pixels an inch when it has no resolution).</summary>
        public Shape Import(string FileName)
        {
            if (!File.Exists(FileName))
            {
                throw new COMException("File not found: " + FileName, unchecked((int)0x86DB03F8));
            }
            double width, height;
            using (var image = Image.FromFile(FileName))
            {
                width = image.Width / (image.HorizontalResolution > 0 ? image.HorizontalResolution : 96);
                height = image.Height / (image.VerticalResolution > 0 ? image.VerticalResolution : 96);
            }
            var shape = new Shape(this, Path.GetFileName(FileName));
            shape.SetSize(width, height);
            Shapes.Add(shape);
            return Place(shape, width / 2, height / 2);
        }

        public Shape DrawRectangle(double x1, double y1, double x2, double y2)
        {
            var shape = new Shape(this, "Rectangle");
            shape.SetSize(Math.Abs(x2 - x1), Math.Abs(y2 - y1));
            Shapes.Add(shape);
            return Place(shape, (x1 + x2) / 2, (y1 + y2) / 2);
        }

        public Selection CreateSelection(VisSelectionTypes SelType, VisSelectMode IterationMode = VisSelectMode.visSelModeSkipSuper, object Data = null)
        {
            var selection = new Selection(this);
            if (SelType == VisSelectionTypes.visSelTypeAll)
            {
                foreach (Shape shape in Shapes)
                {
                    selection.Select(shape, (short)VisSelectArgs.visSelect);
                }
            }
            return selection;
        }

        /// <summary>Lays out the page's shapes as the trees their glued connectors make.</summary>
        public void Layout() => TreeLayout.Run(this, Shapes.Cast<Shape>().ToList());

        /// <summary>
        /// fRenumberPages is ignored: the remaining "Page-n" names stay as they are, which Visio
        /// would renumber when asked.
        /// </summary>
        public void Delete(short fRenumberPages) => Document.Pages.Remove(this);

        private static Shape Place(Shape shape, double x, double y)
        {
            shape.Cell(1, 1, 0).ResultIU = x;
            shape.Cell(1, 1, 1).ResultIU = y;
            return shape;
        }

        private Shape DropCopies(IList<Shape> shapes, double x, double y)
        {
            if (shapes.Count == 0)
            {
                return null;
            }
            var left = shapes.Min(s => s.PinX - s.Width / 2);
            var right = shapes.Max(s => s.PinX + s.Width / 2);
            var bottom = shapes.Min(s => s.PinY - s.Height / 2);
            var top = shapes.Max(s => s.PinY + s.Height / 2);
            Shape first = null;
            foreach (var shape in shapes)
            {
                var copy = Place(Shape.Copy(shape, this, shape.Master), x + shape.PinX - (left + right) / 2, y + shape.PinY - (bottom + top) / 2);
                first = first ?? copy;
            }
            return first;
        }

        internal XElement ToXml() =>
            new XElement("Page", new XAttribute("Name", NameU ?? string.Empty),
                new XElement("PageSheet", PageSheet.CellsXml()),
                Shapes.Cast<Shape>().Select(s => s.ToXml()),
                Shapes.All().SelectMany(s => s.ConnectsXml()));

        internal void Load(XElement xml, Masters masters)
        {
            PageSheet.LoadCells(xml.Element("PageSheet"));
            foreach (var shape in xml.Elements("Shape"))
            {
                Shapes.Add(Shape.FromXml(this, shape, masters));
            }
            foreach (var connect in xml.Elements("Connect"))
            {
                var from = Shapes.get_ItemFromID((int)connect.Attribute("From"));
                var to = Shapes.get_ItemFromID((int)connect.Attribute("To"));
                var cell = (string)connect.Attribute("Cell") == "Begin" ? (short)0 : (short)2;
                from.Cell(1, 9, cell).GlueTo(to.Cell(1, 14, (short)(int)connect.Attribute("ToCell")));
            }
        }
    }

    public class Shapes : IEnumerable
    {
        private readonly Page _page;
        private readonly Shape _parent;
        private readonly List<Shape> _shapes = new List<Shape>();

        internal Shapes(Page page, Shape parent)
        {
            _page = page;
            _parent = parent;
        }

        public int Count => _shapes.Count;

        public Shape this[object index]
        {
            get
            {
                var shape = index is int i
                    ? (i >= 1 && i <= _shapes.Count ? _shapes[i - 1] : null)
                    : _shapes.FirstOrDefault(s => string.Equals(s.NameU, index as string, StringComparison.OrdinalIgnoreCase));
                return shape ?? throw new COMException("Object name not found: shape " + index + ".", unchecked((int)0x86DB0BB8));
            }
        }

        /// <summary>A shape of the page, at any depth, by its ID.</summary>
        public Shape get_ItemFromID(int ID) =>
            All().FirstOrDefault(s => s.ID == ID) ?? throw new COMException("Invalid shape ID " + ID + ".", unchecked((int)0x86DB0BB8));

        internal IEnumerable<Shape> All() => _shapes.SelectMany(s => new[] { s }.Concat(s.Shapes.All()));

        internal void Add(Shape shape)
        {
            shape.Parent = _parent;
            _shapes.Add(shape);
        }

        internal void Remove(Shape shape) => _shapes.Remove(shape);

        internal void Insert(Shape shape)
        {
            shape.Parent = _parent;
            _shapes.Insert(0, shape);
        }

        public IEnumerator GetEnumerator() => new List<Shape>(_shapes).GetEnumerator();
    }
}
