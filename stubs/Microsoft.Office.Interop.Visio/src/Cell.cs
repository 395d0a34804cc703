// Stand-in for Visio (a host program these machines lack): a ShapeSheet cell. A formula that is a number
// (with a unit such as mm, cm, in or pt), TRUE/FALSE or GUARD(...) of one gives the cell its value in
// inches; any other formula is kept as written. A connector's end glued to a shape follows that shape.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Visio
{
    public class Cell
    {
        private static readonly Regex Number = new Regex(@"^\s*([-+]?(?:\d+[.,]?\d*|[.,]\d+)(?:[eE][-+]?\d+)?)\s*(mm|cm|in\.?|pt|""|ft)?\s*$", RegexOptions.IgnoreCase);
        private double _result;

        internal Cell(Shape shape, short section, short row, short column)
        {
            Shape = shape;
            S = section;
            R = row;
            C = column;
        }

        public Shape Shape { get; }
        internal short S { get; }
        internal short R { get; private set; }
        internal short C { get; }
        internal Cell GlueTarget { get; private set; }

        public string Formula { get => FormulaU; set => FormulaU = value; }

        public string FormulaU
        {
            get => _formula ?? string.Empty;
            set
            {
                _formula = value ?? string.Empty;
                var inner = _formula.Trim();
                if (inner.StartsWith("GUARD(", StringComparison.OrdinalIgnoreCase) && inner.EndsWith(")"))
                {
                    inner = inner.Substring(6, inner.Length - 7);
                }
                if (string.Equals(inner, "TRUE", StringComparison.OrdinalIgnoreCase) || string.Equals(inner, "FALSE", StringComparison.OrdinalIgnoreCase))
                {
                    _result = string.Equals(inner, "TRUE", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
                    return;
                }
                // Any formula other than a number, TRUE/FALSE or GUARD of one leaves the result as
                // it was, and a malformed one is still kept. Visio evaluates expressions and cell
                // references, and it rejects a formula it cannot parse with an error.
                var match = Number.Match(inner);
                if (match.Success)
                {
                    var number = double.Parse(match.Groups[1].Value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
                    _result = number / Factor(UnitOf(match.Groups[2].Value));
                }
            }
        }

        private string _formula;

        /// <summary>The value in internal units (inches for lengths).</summary>
        public double ResultIU
        {
            get
            {
                if (S == (short)VisSectionIndices.visSectionObject && R == (short)VisRowIndices.visRowXForm1D)
                {
                    var end = Shape.Cell(S, R, (short)(C < 2 ? 0 : 2));
                    if (end.GlueTarget != null)
                    {
                        return end.GlueTarget.Point(C % 2 == 1);
                    }
                }
                return _result;
            }
            set
            {
                _result = value;
                _formula = value.ToString("R", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The cell's Result[units] property.</summary>
        public ResultIndexer Result => new ResultIndexer(this);

        public double get_Result(object UnitsNameOrCode) => ResultIU * Factor(UnitsNameOrCode);

        public void set_Result(object UnitsNameOrCode, double newValue)
        {
            var units = UnitsNameOrCode is VisUnitCodes code ? code : (VisUnitCodes)Convert.ToInt16(UnitsNameOrCode);
            _result = newValue / Factor(units);
            _formula = newValue.ToString("R", CultureInfo.InvariantCulture) + " " + Suffix(units);
        }

        public void set_ResultFromInt(object UnitsNameOrCode, int newValue) => set_Result(UnitsNameOrCode, newValue);

        /// <summary>Glues this cell (a connector's begin or end, or a control handle) to the target cell's point.</summary>
        public void GlueTo(Cell CellObject)
        {
            var end = R == (short)VisRowIndices.visRowXForm1D ? Shape.Cell(S, R, (short)(C < 2 ? 0 : 2)) : this;
            end.GlueTarget = CellObject;
        }

        /// <summary>The page coordinate (inches) of the point a glue target cell names on its shape.</summary>
        private double Point(bool y)
        {
            var x0 = Shape.PagePinX;
            var y0 = Shape.PagePinY;
            switch ((VisCellIndices)C)
            {
                case VisCellIndices.visAlignLeft when R == (short)VisRowIndices.visRowAlign:
                    return y ? y0 : x0 - Shape.Width / 2;
                case VisCellIndices.visAlignRight when R == (short)VisRowIndices.visRowAlign:
                    return y ? y0 : x0 + Shape.Width / 2;
                case VisCellIndices.visAlignTop when R == (short)VisRowIndices.visRowAlign:
                    return y ? y0 + Shape.Height / 2 : x0;
                case VisCellIndices.visAlignBottom when R == (short)VisRowIndices.visRowAlign:
                    return y ? y0 - Shape.Height / 2 : x0;
                default:
                    return y ? y0 : x0;
            }
        }

        internal void CopyFrom(Cell other)
        {
            _formula = other._formula;
            _result = other._result;
        }

        internal Cell MovedTo(short row)
        {
            R = row;
            return this;
        }

        private static VisUnitCodes UnitOf(string suffix)
        {
            switch (suffix.ToLowerInvariant().TrimEnd('.'))
            {
                case "mm": return VisUnitCodes.visMillimeters;
                case "cm": return VisUnitCodes.visCentimeters;
                case "pt": return VisUnitCodes.visPoints;
                case "ft": return VisUnitCodes.visFeet;
                default: return VisUnitCodes.visInches;
            }
        }

        private static string Suffix(VisUnitCodes units)
        {
            switch (units)
            {
                case VisUnitCodes.visMillimeters: return "mm";
                case VisUnitCodes.visCentimeters: return "cm";
                case VisUnitCodes.visPoints: return "pt";
                case VisUnitCodes.visFeet: return "ft";
                default: return "in";
            }
        }

        /// <summary>
        /// Only unit codes work here: a unit name such as "mm", which Visio accepts, fails in
        /// Convert.ToInt16.
        /// </summary>
        internal static double Factor(object units)
        {
            switch ((VisUnitCodes)Convert.ToInt16(units))
            {
                case VisUnitCodes.visMillimeters: return 25.4;
                case VisUnitCodes.visCentimeters: return 2.54;
                case VisUnitCodes.visPoints: return 72;
                case VisUnitCodes.visFeet: return 1.0 / 12;
                default: return 1;
            }
        }
    }

    public class ResultIndexer
    {
        private readonly Cell _cell;

        internal ResultIndexer(Cell cell)
        {
            _cell = cell;
        }

        public double this[object UnitsNameOrCode] => _cell.get_Result(UnitsNameOrCode);
    }

    /// <summary>A range of a shape's text, with the character formats set on it.</summary>
    public class Characters
    {
        private readonly Shape _shape;
        private int? _end;

        internal Characters(Shape shape)
        {
            _shape = shape;
        }

        public int Begin { get; set; }
        public int End { get => Math.Min(_end ?? _shape.Text.Length, _shape.Text.Length); set => _end = value; }
        public int CharCount => End - Begin;

        public string Text
        {
            get => _shape.Text.Substring(Math.Min(Begin, _shape.Text.Length), Math.Max(0, End - Begin));
            set
            {
                var begin = Math.Min(Begin, _shape.Text.Length);
                _shape.Text = _shape.Text.Substring(0, begin) + value + _shape.Text.Substring(Math.Max(begin, End));
                _end = begin + value.Length;
            }
        }

        /// <summary>The Characters' CharProps[cell] property.</summary>
        public CharPropsIndexer CharProps => new CharPropsIndexer(this);

        public void set_CharProps(short CellIndex, short newValue) => _shape.SetCharProps(Begin, End, CellIndex, newValue);

        /// <summary>Inserts a field showing the formula's text in place of the range.</summary>
        public void AddCustomFieldU(string Formula, short Format) => Text = "{" + Formula + "}";
    }

    public class CharPropsIndexer
    {
        private readonly Characters _characters;

        internal CharPropsIndexer(Characters characters)
        {
            _characters = characters;
        }

        public short this[short CellIndex]
        {
            set => _characters.set_CharProps(CellIndex, value);
        }
    }
}
