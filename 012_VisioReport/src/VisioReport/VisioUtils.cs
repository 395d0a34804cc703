/*
 * Wraps reads and writes of Visio ShapeSheet cells: each helper addresses a cell by section, row
 * and cell index through get_CellsSRC and converts to millimetres or inches through VisUnitCodes.
 * It also builds formula strings, returns a shape's alignment cells, and glues the begin or end
 * point of a 1-D connector to such a cell. Size and PaperSize are plain value holders for sheet
 * dimensions, and PaperSize keeps portrait and landscape as the same two numbers swapped.
 */
using System;
using Microsoft.Office.Interop.Visio;

namespace VisioReport
{
    internal class VisioUtils
    {
        #region no class

        /// <summary>
        /// Exact number of millimetres per inch, relating the inch and millimetre pin getters
        /// below.
        /// </summary>
        public const double oneInchInMm = 25.4;
        #endregion

        #region FormulaString
        /// <summary>
        /// Turns text into a Visio formula string literal by doubling every quotation mark and
        /// wrapping the result in quotes. For example, the text say "hi" becomes "say ""hi""", and
        /// null yields a pair of quotes with nothing between them.
        /// </summary>
        public static string StringToFormula(string inputValue)
        {
            string result = string.Empty;
            string quotationMark = "\"";
            string two = "\"\"";
            try
            {
                result = inputValue ?? string.Empty;
                result = result.Replace(quotationMark, two);
                result = quotationMark + result + quotationMark;
            }
// ReSharper disable EmptyGeneralCatchClause
            catch (Exception)
// ReSharper restore EmptyGeneralCatchClause
            {
            }
            return result;
        }

        #endregion

        #region Format hyperlink
        /// <summary>
        /// Builds a HYPERLINK formula by placing the name between quotes as given; for example,
        /// report.vsd gives HYPERLINK("report.vsd").
        /// </summary>
        public static string FormatHyperLink(string documentFileName)
        {
            return "HYPERLINK(\"" + documentFileName + "\")";
        }
        #endregion

        #region Connection Points

        /// <summary>
        /// The five alignment getters return cells from the Align row of the object section, in a
        /// form the connector helpers below accept as glue targets.
        /// </summary>
        public static Cell CenterCell(Shape shape)
        {
            return VisioObject.GetCellSRC(shape,
                                          VisSectionIndices.visSectionObject,
                                          VisRowIndices.visRowAlign,
                                          VisCellIndices.visAlignCenter);
        }

        public static Cell LeftCell(Shape shape)
        {
            return VisioObject.GetCellSRC(shape,
                                          VisSectionIndices.visSectionObject,
                                          VisRowIndices.visRowAlign,
                                          VisCellIndices.visAlignLeft);
        }

        public static Cell RightCell(Shape shape)
        {
            return VisioObject.GetCellSRC(shape,
                                          VisSectionIndices.visSectionObject,
                                          VisRowIndices.visRowAlign,
                                          VisCellIndices.visAlignRight);
        }

        public static Cell TopCell(Shape shape)
        {
            return VisioObject.GetCellSRC(shape,
                                          VisSectionIndices.visSectionObject,
                                          VisRowIndices.visRowAlign,
                                          VisCellIndices.visAlignTop);
        }

        public static Cell BottomCell(Shape shape)
        {
            return VisioObject.GetCellSRC(shape,
                                          VisSectionIndices.visSectionObject,
                                          VisRowIndices.visRowAlign,
                                          VisCellIndices.visAlignBottom);
        }

        #region Connectors functions

        /// <summary>
        /// Glues the end point of a 1-D connector, addressed through its EndX cell, to the target
        /// cell; errors reach the caller.
        /// </summary>
        public static void ConnectConnectorTo(Shape connectorShape, Cell toCenterCell)
        {
            connectorShape.get_CellsSRC((int)VisSectionIndices.visSectionObject,
                                        (int)VisRowIndices.visRowXForm1D,
                                        (int)VisCellIndices.vis1DEndX).GlueTo(toCenterCell);
        }

        /// <summary>
        /// Glues the connector's begin point through its BeginX cell. Any exception, including the
        /// one thrown for a null cell, is caught and discarded, so the method returns normally
        /// whether or not the glue happened.
        /// </summary>
        public static void ConnectConnectorFrom(Shape connectorShape, Cell fromCenterCell)
        {
            try
            {
                Cell connectorBeginXcell = connectorShape.get_CellsSRC((int)VisSectionIndices.visSectionObject,
                                                                       (int)VisRowIndices.visRowXForm1D,
                                                                       (int)VisCellIndices.vis1DBeginX);
                if (connectorBeginXcell != null)
                {
                    connectorBeginXcell.GlueTo(fromCenterCell);
                }
                else
                {
                    throw new InvalidOperationException("connectors cell beginX is null");
                }
            }
// ReSharper disable EmptyGeneralCatchClause
            catch (Exception)
// ReSharper restore EmptyGeneralCatchClause
            {
            }
        }

        #endregion Connectors

        #endregion

        /// <summary>
        /// Height and width are read and written in millimetres through the XFormOut row of the
        /// object section, so callers never handle inches.
        /// </summary>
        public static double GetShapeHeightMm(Shape shape)
        {
            return shape.get_CellsSRC((int)VisSectionIndices.visSectionObject,
                                      (int)VisRowIndices.visRowXFormOut,
                                      (int)VisCellIndices.visXFormHeight).get_Result(VisUnitCodes.visMillimeters);
        }

        public static void SetShapeHeightMm(Shape shape, double heightMm)
        {
            shape.get_CellsSRC((int)VisSectionIndices.visSectionObject,
                               (int)VisRowIndices.visRowXFormOut,
                               (int)VisCellIndices.visXFormHeight).set_Result(VisUnitCodes.visMillimeters, heightMm);
        }

        public static double GetShapeWidthMm(Shape shape)
        {
            return shape.get_CellsSRC((int)VisSectionIndices.visSectionObject,
                                      (int)VisRowIndices.visRowXFormOut,
                                      (int)VisCellIndices.visXFormWidth).get_Result(VisUnitCodes.visMillimeters);
        }

        public static void SetShapeWidthMm(Shape shape, double widthMm)
        {
            shape.get_CellsSRC((int)VisSectionIndices.visSectionObject,
                               (int)VisRowIndices.visRowXFormOut,
                               (int)VisCellIndices.visXFormWidth).set_Result(VisUnitCodes.visMillimeters, widthMm);
        }

        /// <summary>
        /// Space.VertMm becomes the height and Space.HorMm the width, written as two separate cell
        /// assignments.
        /// </summary>
        public static void SetShapeSize(Shape shape, Space size)
        {
            SetShapeHeightMm(shape, size.VertMm);
            SetShapeWidthMm(shape, size.HorMm);
        }

        #region PinX & PinY

        /// <summary>
        /// PinX and PinY place a shape's pin in its parent's coordinates. The millimetre variants
        /// feed the row layout in SquareGroupsByLineBuilder, while GetShapePinX and GetShapePinY
        /// return the same cells in inches, that is millimetres divided by 25.4.
        /// </summary>
        public static double GetShapePinXmm(Shape shape)
        {
            return shape.get_CellsSRC((short)VisSectionIndices.visSectionObject,
                (short)VisRowIndices.visRowXFormOut,
                (short)VisCellIndices.visXFormPinX).get_Result(VisUnitCodes.visMillimeters);
        }

        public static double GetShapePinX(Shape shape)
        {
            return shape.get_CellsSRC((short)VisSectionIndices.visSectionObject,
                (short)VisRowIndices.visRowXFormOut,
                (short)VisCellIndices.visXFormPinX).get_Result(VisUnitCodes.visInches);
        }

        public static double GetShapePinYmm(Shape shape)
        {
            return shape.get_CellsSRC((short)VisSectionIndices.visSectionObject,
                (short)VisRowIndices.visRowXFormOut,
                (short)VisCellIndices.visXFormPinY).get_Result(VisUnitCodes.visMillimeters);
        }

        public static double GetShapePinY(Shape shape)
        {
            return shape.get_CellsSRC((short)VisSectionIndices.visSectionObject,
                (short)VisRowIndices.visRowXFormOut,
                (short)VisCellIndices.visXFormPinY).get_Result(VisUnitCodes.visInches);
        }

        public static void SetShapePinXmm(Shape shape, double pinXmm)
        {
            shape.get_CellsSRC((short)VisSectionIndices.visSectionObject,
                (short)VisRowIndices.visRowXFormOut,
                (short)VisCellIndices.visXFormPinX).set_Result(VisUnitCodes.visMillimeters, pinXmm);
        }

        public static void SetShapePinYmm(Shape shape, double pinYmm)
        {
            shape.get_CellsSRC((short)VisSectionIndices.visSectionObject,
                (short)VisRowIndices.visRowXFormOut,
                (short)VisCellIndices.visXFormPinY).set_Result(VisUnitCodes.visMillimeters, pinYmm);
        }

        /// <summary>
        /// Writes X and then Y as two cell writes, so between them the shape sits at its new X with
        /// its old Y.
        /// </summary>
        public static void SetShapePinXYmm(Shape shape, double pinXmm, double pinYmm)
        {
            SetShapePinXmm(shape, pinXmm);
            SetShapePinYmm(shape, pinYmm);
        }

        #endregion PinX & PinY
    }

    /// <summary>
    /// Value pair of height and width; Empty is the default with both values zero, the same as new
    /// Size().
    /// </summary>
    internal struct Size
    {
        public static readonly Size Empty;

        private double m_Height;

        public double Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        private double m_Width;

        public double Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        static Size()
        {
            Empty = new Size();
        }

        /// <summary>
        /// Takes height first and then width, the reverse of the order in which the properties are
        /// declared.
        /// </summary>
        public Size(double height, double width)
        {
            m_Height = height;
            m_Width = width;
        }
    }

    /// <summary>
    /// Holds both orientations of one sheet; each factory fills one orientation from its arguments
    /// and the other with height and width swapped.
    /// </summary>
    internal class PaperSize
    {
        private Size m_Portrait = Size.Empty;
        public Size Portrait
        {
            get { return m_Portrait; }
            set { m_Portrait = value; }
        }

        private Size m_Landscape = Size.Empty;
        public Size Landscape
        {
            get { return m_Landscape; }
            set { m_Landscape = value; }
        }

        /// <summary>
        /// For example, CreateAsPortrait(297, 210) gives portrait height 297 and width 210, and
        /// landscape height 210 and width 297.
        /// </summary>
        public static PaperSize CreateAsPortrait(double height, double width)
        {
            PaperSize paperSize = new PaperSize();
            // Writing through the fields changes the stored structs in place; the same assignments
            // through the Portrait or Landscape properties would target returned copies and do not
            // compile.
            paperSize.m_Portrait.Height = height;
            paperSize.m_Portrait.Width = width;
            paperSize.m_Landscape.Height = width;
            paperSize.m_Landscape.Width = height;
            return paperSize;
        }

        /// <summary>
        /// Mirror of CreateAsPortrait with the arguments describing landscape, so
        /// CreateAsLandscape(210, 297) holds the same sizes as A4.
        /// </summary>
        public static PaperSize CreateAsLandscape(double height, double width)
        {
            PaperSize paperSize = new PaperSize();
            paperSize.m_Landscape.Height = height;
            paperSize.m_Landscape.Width = width;
            paperSize.m_Portrait.Height = width;
            paperSize.m_Portrait.Width = height;
            return paperSize;
        }

        /// <summary>
        /// Returns a fresh instance on every read, so a caller that changes its sizes does not
        /// affect later reads; 297 by 210 are the A4 dimensions in millimetres.
        /// </summary>
        public static PaperSize A4
        {
            get { return PaperSize.CreateAsPortrait(297, 210); }
        }
    }
}
