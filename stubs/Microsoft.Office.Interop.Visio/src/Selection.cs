// Stand-in for Visio (a host program these machines lack): a selection of a page's shapes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    public class Selection : IEnumerable
    {
        private readonly Page _page;
        private readonly List<Shape> _shapes = new List<Shape>();

        internal Selection(Page page)
        {
            _page = page;
        }

        public int Count => _shapes.Count;
        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException here rather than Visio's
        /// COMException.
        /// </summary>
        public Shape this[int index] => _shapes[index - 1];

        public void Select(Shape SheetObject, short SelectAction)
        {
            if (SelectAction == (short)VisSelectArgs.visDeselect)
            {
                _shapes.Remove(SheetObject);
            }
            else if (!_shapes.Contains(SheetObject))
            {
                _shapes.Add(SheetObject);
            }
        }

        public void DeselectAll() => _shapes.Clear();

        /// <summary>Groups the selected shapes into a new shape that holds them.</summary>
        public Shape Group() => Group(_page, _shapes);

        public void Move(double dx, double dy, object UnitsNameOrCode = null)
        {
            var factor = UnitsNameOrCode == null ? 1 : Cell.Factor(UnitsNameOrCode);
            foreach (var shape in _shapes)
            {
                shape.PinX += dx / factor;
                shape.PinY += dy / factor;
            }
        }

        public void Layout() => TreeLayout.Run(_page, _shapes);

        public IEnumerator GetEnumerator() => new List<Shape>(_shapes).GetEnumerator();

        internal static Shape Group(Page page, IList<Shape> shapes)
        {
            if (shapes.Count == 0)
            {
                throw new System.Runtime.InteropServices.COMException("No shapes are selected.", unchecked((int)0x86DB0B4E));
            }
            var left = shapes.Min(s => s.PinX - s.Width / 2);
            var right = shapes.Max(s => s.PinX + s.Width / 2);
            var bottom = shapes.Min(s => s.PinY - s.Height / 2);
            var top = shapes.Max(s => s.PinY + s.Height / 2);
            var siblings = shapes[0].Parent?.Shapes ?? page.Shapes;
            var group = new Shape(page, null);
            group.NameU = "Sheet." + group.ID;
            group.SetSize(right - left, top - bottom);
            group.PinX = (left + right) / 2;
            group.PinY = (bottom + top) / 2;
            foreach (var shape in shapes.ToList())
            {
                (shape.Parent?.Shapes ?? page.Shapes).Remove(shape);
                shape.PinX -= left;
                shape.PinY -= bottom;
                group.Shapes.Add(shape);
            }
            siblings.Add(group);
            return group;
        }
    }
}
