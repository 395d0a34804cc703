// Stand-in for Excel (a host program these machines lack): the drawing shapes laid over a sheet. They are
// kept in memory only; a SpreadsheetML file has no place for them.
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class Shapes : IEnumerable
    {
        private readonly List<Shape> _shapes = new List<Shape>();

        public int Count => _shapes.Count;

        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height)
        {
            var shape = new Shape { AutoShapeType = Type, Left = Left, Top = Top, Width = Width, Height = Height };
            _shapes.Add(shape);
            return shape;
        }

        public IEnumerator GetEnumerator() => _shapes.GetEnumerator();
    }

    public class Shape
    {
        public MsoAutoShapeType AutoShapeType { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public object Placement { get; set; }
        public bool Locked { get; set; }
        public TextFrame TextFrame { get; } = new TextFrame();
        public LineFormat Line { get; } = new LineFormat();
        public FillFormat Fill { get; } = new FillFormat();
    }

    public class TextFrame
    {
        private readonly Characters _characters = new Characters();

        public XlHAlign HorizontalAlignment { get; set; }
        public XlVAlign VerticalAlignment { get; set; }

        /// <summary>
        /// Start and Length are ignored, so every call gives the whole text, whereas Excel returns
        /// just that span.
        /// </summary>
        public Characters Characters(object Start = null, object Length = null) => _characters;
    }

    public class Characters
    {
        public string Text { get; set; } = string.Empty;
        public Font Font { get; } = new Font();

        public object Insert(string String)
        {
            Text = String;
            return true;
        }
    }

    public class Font
    {
        public object Name { get; set; }
        public object FontStyle { get; set; }
        public object Color { get; set; }
        public object Size { get; set; }
    }

    public class LineFormat
    {
        public MsoTriState Visible { get; set; } = MsoTriState.msoTrue;
    }

    public class FillFormat
    {
        public ColorFormat ForeColor { get; } = new ColorFormat();
    }

    public class ColorFormat
    {
        public int RGB { get; set; }
    }
}
