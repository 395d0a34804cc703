/*
 * Configures Visio page layout settings from a LayoutConfig, then resizes or recenters pages
 * around their drawn shapes. Layout writes the chosen placement and routing style, spacing and
 * depth into the page sheet's layout cells, then runs Visio's automatic layout on the page or on a
 * selection. FitPage and FitPageForDrawingOnAnotherPage measure the extent of the non-connector
 * shapes and add margins. They then fit the result to the A4 aspect ratios, snapping small results
 * up to full paper size, and write the size and orientation to a page. CenterDrawing shifts all
 * top-level shapes so that the extent is centered on the current page size.
 */
using System;

using Microsoft.Office.Interop.Visio;

using Cyleno.Common;

namespace VisioReport
{
  public class VisioLayout
  {
    /// <summary>
    /// Holds the style, spacings and depth that PrepareLayout reads. Replacing it affects only the
    /// next Layout call, not pages already laid out.
    /// </summary>
    public LayoutConfig Config
    {
      get; set;
    } = new LayoutConfig();

    /// <summary>
    /// These are the accepted values of Config.Style. SetLayoutFormat matches them exactly and
    /// case-sensitively, so any other text falls to the default branch.
    /// </summary>
    public const string LS_RADIAL_CENTER_TO_CENTER = "radial_center_to_center";
    public const string LS_TREE_LEFT_TO_RIGHT = "tree_left_to_right";
    public const string LS_CIRCULAR_CENTER_TO_CENTER = "circular_center_to_center";
    public const string LS_COMPACT_TREE = "compact_tree";

    public const double defaultHorIn = 1;
    public const double defaultVertIn = 0.5625;

    /// <summary>
    /// The paper whose dimensions give the aspect ratios and the snap-to-paper sizes in
    /// CalculateDrawingSize.
    /// </summary>
    private PaperSize m_PaperSize = PaperSize.A4;

    /// <summary>
    /// 1.0 × 25.4 = 25.4 mm, which is one inch in millimeters. The vertical default below has the
    /// same value.
    /// </summary>
    public static double DefaultSpaceHorMm { get { return 1.0 * 25.4; } }

    public static double DefaultSpaceVertMm { get { return 1.0 * 25.4; } }

    private void SetSpacesBetweenShapesMm(Page page, double mmHorizontal, double mmVertical)
    {
      this.SetHorSpaceBetweenShapesMm(page, mmHorizontal);
      this.SetVertSapceBetweenShapesMm(page, mmVertical);
    }

    /// <summary>
    /// Writes formula text with a unit suffix, so Visio does the unit conversion itself; for
    /// example, 12.5 gives "12.5 mm". The In variants differ only in writing "in". Each pair
    /// targets one page-layout cell: AvenueSize for gaps between shapes, LineToNode for
    /// connector-to-shape gaps, and LineToLine for connector-to-connector gaps.
    /// </summary>
    private void SetHorSpaceBetweenShapesMm(Page page, double mmHorizontal)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOAvenueSizeX].Formula 
      = string.Format("{0} mm", mmHorizontal);
    }

    private void SetHorSpaceBetweenShapesIn(Page page, double inHor)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOAvenueSizeX].Formula
      = string.Format("{0} in", inHor);
    }

    private void SetVertSapceBetweenShapesMm(Page page, double mmVertical)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOAvenueSizeY].Formula 
      = string.Format("{0} mm", mmVertical);
    }

    private void SetVertSapceBetweenShapesIn(Page page, double inVert)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOAvenueSizeY].Formula
      = string.Format("{0} in", inVert);
    }

    private void SetVertSpaceConnectorToShapeMm(Page page, double mmVert)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOLineToNodeY].Formula 
      = string.Format("{0} mm", mmVert);
    }

    private void SetVertSpaceConnectorToShapeIn(Page page, double inVert)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOLineToNodeY].Formula
      = string.Format("{0} in", inVert);
    }

    private void SetHorSpaceConnectorToShapeMm(Page page, double mmHor)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOLineToNodeX].Formula 
      = string.Format("{0} mm", mmHor);
    }

    private void SetHorSpaceConnectorToShapeIn(Page page, double InHor)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOLineToNodeX].Formula
      = string.Format("{0} in", InHor);
    }

    private void SetHorSpaceConnectorToConnectorMm(Page page, double mmHor)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOLineToLineX].Formula
      = string.Format("{0} mm", mmHor);
    }

    private void SetHorSpaceConnectorToConnectorIn(Page page, double inHor)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOLineToLineX].Formula
      = string.Format("{0} in", inHor);
    }

    private void SetVertSpaceConnectorToConnectorMm(Page page, double mmVert)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOLineToLineY].Formula
      = string.Format("{0} mm", mmVert);
    }

    private void SetVertSpaceConnectorToConnectorIn(Page page, double inVert)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOLineToLineY].Formula
      = string.Format("{0} in", inVert);
    }

    /// <summary>
    /// Each style setter writes a placement-style and routing-style pair as internal-unit results.
    /// The compact tree uses a different routing value from the other three styles.
    /// </summary>
    private void SetRadialCenterToCenterFormat(Page page)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOPlaceStyle].ResultIU = 3;
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLORouteStyle].ResultIU = 16;
    }

    private void SetTreeLeftToRightFormat(Page page)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOPlaceStyle].ResultIU = 2;
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLORouteStyle].ResultIU = 16;
    }

    private void SetCircularCenterToCenter(Page page)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOPlaceStyle].ResultIU = 6;
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLORouteStyle].ResultIU = 16;
    }

    private void SetCompactTree(Page page)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOPlaceStyle].ResultIU = 7;
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLORouteStyle].ResultIU = 3;
    }

    /// <summary>
    /// Maps Config.Style to one of the four setters. An unrecognized style is only logged, and the
    /// placement and routing cells keep whatever values the page already had.
    /// </summary>
    private void SetLayoutFormat(Page page)
    {
      switch(Config.Style)
      {
        case LS_RADIAL_CENTER_TO_CENTER:
          SetRadialCenterToCenterFormat(page);
          break;
        case LS_TREE_LEFT_TO_RIGHT:
          SetTreeLeftToRightFormat(page);
          break;
        case LS_CIRCULAR_CENTER_TO_CENTER:
          SetCircularCenterToCenter(page);
          break;
        case LS_COMPACT_TREE:
          SetCompactTree(page);
          break;
      default:
          Log.Error("Wrong layout format. TREE_LEFT_TO_RIGHT is set by default.");
          break;
      }
    }


    /// <summary>
    /// Writes "value mm" through FormulaU into whichever column of the page-layout row the caller
    /// passes.
    /// </summary>
    private void SetSpacingValue(Page page, short column, double value)
    {
      string formula = string.Format("{0} mm", value);
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, column].FormulaU = formula;
    }

    /// <summary>
    /// A DEPTH value outside these three cases leaves the placement-depth cell unchanged.
    /// </summary>
    private void SetDepth(Page page, DEPTH depth)
    {
      switch(depth)
      {
        case DEPTH.SHALLOW:
          page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOPlaceDepth].ResultIU = 3;
          break;
        case DEPTH.MEDIUM:
          page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOPlaceDepth].ResultIU = 1;
          break;
        case DEPTH.DEEP:
          page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOPlaceDepth].ResultIU = 2;
          break;
      }
    }

    /// <summary>
    /// Shape-to-shape spacing is taken from the config in inches, while the connector spacings
    /// below are taken in millimeters.
    /// </summary>
    private void SetCustomSpacesBetweenShapes(Page page)
    {
      SetHorSpaceBetweenShapesIn(page, Config.SpaceBetweenShapes.HorIn);
      SetVertSapceBetweenShapesIn(page, Config.SpaceBetweenShapes.VertIn);
    }

    private void SetCustomSpacesConnectorToShapes(Page page)
    {
      SetHorSpaceConnectorToShapeMm(page, Config.SpaceConnectorToShapes.HorMm);
      SetVertSpaceConnectorToShapeMm(page, Config.SpaceConnectorToShapes.VertMm);
    }

    private void SetCustomSpacesConnectorToConnector(Page page)
    {
      SetHorSpaceConnectorToConnectorMm(page, Config.SpaceConnectorToConnector.HorMm);
      SetVertSpaceConnectorToConnectorMm(page, Config.SpaceConnectorToConnector.VertMm);
    }

    /// <summary>
    /// Order of steps: style first, then page resizing only when the shared reports configuration
    /// enables callouts, then shape spacing, connector spacing and depth. Every value is stored in
    /// the page sheet, so it also governs later layouts of the same page.
    /// </summary>
    private void PrepareLayout(Page page)
    {
      SetLayoutFormat(page);
      if (Shared.Instance.ReportsConfig.UseCallouts)
      {
        EnableGrid(page);
      }
      SetCustomSpacesBetweenShapes(page);
      SetCustomSpacesConnectorToConnector(page);
      SetDepth(page, Config.Depth);
    }

    /// <summary>
    /// The settings are written before page.Layout runs so that the layout engine reads them. The
    /// overload below applies the same page settings but lays out only the selected shapes.
    /// </summary>
    public void Layout(Page page)
    {
      PrepareLayout(page);
      page.Layout();
    }

    public void Layout(Page page, Selection selection)
    {
      PrepareLayout(page);
      selection.Layout();
    }

    /// <summary>
    /// Sets the page-layout resize-page cell to TRUE, which lets the layout engine grow the page to
    /// fit its result.
    /// </summary>
    private static void EnableGrid(Page page)
    {
      page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPageLayout, (short)VisCellIndices.visPLOResizePage].FormulaU
      = "TRUE";
    }

    /// <summary>
    /// Resizes a page around its own drawing. CalculateDrawingSize holds the sizing rules.
    /// </summary>
    public void FitPage(Page page)
    {
      CalculateDrawingSize(page, out double newPageWidth, out double newPageHeight, out short newOrientation);
      SetPageSize(page, newPageWidth, newPageHeight, newOrientation);
    }

    private static void SetPageSize(Page page, double newPageWidth, double newPageHeight, short newOrientation)
    {
      // Orientation is written before the two size cells.
      GetPageOrientationCell(page).ResultIU = newOrientation;

      // Formats the numbers under en-US so the decimal separator is a period: 310.5 becomes "310.5
      // mm", not "310,5 mm". The previous culture is restored before the cells are written.
      var oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
      System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
      var newPageHeightFormula = string.Format("{0} mm", newPageHeight);
      var newPageWidthFormula = string.Format("{0} mm", newPageWidth);
      System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;

      GetPageHeightCell(page).FormulaU = newPageHeightFormula;
      GetPageWidthCell(page).FormulaU = newPageWidthFormula;
    }

    /// <summary>
    /// Callers read width and height from this cell in millimeters through Result, and SetPageSize
    /// writes them as mm formulas.
    /// </summary>
    public static Cell GetPageWidthCell(Page page)
    {
      return page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPage, (short)VisCellIndices.visPageWidth];
    }

    public static Cell GetPageHeightCell(Page page)
    {
      return page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPage, (short)VisCellIndices.visPageHeight];
    }

    public void FitPageForDrawingOnAnotherPage(Page source, Page dest)
    {
      FitPageForDrawingOnAnotherPage(source, dest, out _, out _);
    }

    /// <summary>
    /// Measures source but resizes dest, and returns the computed width and height in millimeters.
    /// The source page's size is not touched.
    /// </summary>
    public void FitPageForDrawingOnAnotherPage(Page source, Page dest, out double newPageWidth, out double newPageHeight)
    {
      CalculateDrawingSize(source, out newPageWidth, out newPageHeight, out short newOrientation);
      SetPageSize(dest, newPageWidth, newPageHeight, newOrientation);
    }

    /// <summary>
    /// Starts from the page's current size in millimeters and its current orientation. These are
    /// returned unchanged when the page has no shapes.
    /// </summary>
    private void CalculateDrawingSize(Page page, out double newPageWidth, out double newPageHeight, out short newOrientation)
    {
      newPageWidth = GetPageWidthCell(page).Result[VisUnitCodes.visMillimeters];
      newPageHeight = GetPageHeightCell(page).Result[VisUnitCodes.visMillimeters];
      newOrientation = Convert.ToInt16(GetPageOrientationCell(page).ResultIU);

      if(page.Shapes.Count == 0)
      {
        return;
      }

      GetDrawingBorders(page, out double right, out double top, out double left, out double bottom);

      // Adds 100 mm of width and 150 mm of height around the shape extent. A square or taller
      // drawing takes the portrait branch.
      double drawingWidth = right - left + 100;
      double drawingHeight = top - bottom + 150;
      if(drawingHeight >= drawingWidth)
      {
        // Height drives width through the portrait ratio; if the resulting width is too narrow,
        // width drives height instead. Example with ar 1.5 and a 200 × 400 mm drawing: width = 400
        // / 1.5 ≈ 266.7, which is wide enough. It is then raised to the 310 mm floor, giving a 310
        // × 465 page.
        double ar = m_PaperSize.Portrait.Height / m_PaperSize.Portrait.Width;
        newPageHeight = drawingHeight;
        newPageWidth = drawingHeight / ar;
        if(newPageWidth < drawingWidth)
        {
          newPageWidth = drawingWidth;
          newPageHeight = drawingWidth * ar;
        }
        //Pages much lower than A4 are difficult to stretch with ReportLab correctly
        if(newPageWidth < 310)
        {
          newPageWidth = 310;
          newPageHeight = newPageWidth * ar;
        }
        newOrientation = 1;
      }
      else
      {
        // Width drives height through the landscape ratio, and height takes over if the result is
        // too short. This branch has no 310 mm floor.
        double ar = m_PaperSize.Landscape.Width / m_PaperSize.Landscape.Height;
        newPageWidth = drawingWidth;
        newPageHeight = newPageWidth / ar;
        if(newPageHeight < drawingHeight)
        {
          newPageHeight = drawingHeight;
          newPageWidth = drawingHeight * ar;
        }
        newOrientation = 2;
      }

      // A size that fits within the portrait paper is raised to exactly that paper. The landscape
      // check then runs on the values this step may have set. Orientation keeps whatever value the
      // branch above chose.
      if(newPageWidth <= m_PaperSize.Portrait.Width)
      {
        if(newPageHeight <= m_PaperSize.Portrait.Height)
        {
          newPageHeight = m_PaperSize.Portrait.Height;
          newPageWidth = m_PaperSize.Portrait.Width;
        }
      }

      if(newPageHeight <= m_PaperSize.Landscape.Height)
      {
        if(newPageWidth <= m_PaperSize.Landscape.Width)
        {
          newPageHeight = m_PaperSize.Landscape.Height;
          newPageWidth = m_PaperSize.Landscape.Width;
        }
      }
    }

    /// <summary>
    /// Returns, in millimeters, the bounding box of all shapes whose universal name does not
    /// contain "connector" in any case. Each shape's pin is treated as its center. The bounds start
    /// at opposite extremes, so the first counted shape sets all four of them.
    /// </summary>
    private static void GetDrawingBorders(Page page, out double right, out double top, out double left, out double bottom)
    {
      right = Double.MinValue;
      top = Double.MinValue;
      left = Double.MaxValue;
      bottom = Double.MaxValue;

      Shapes shapes = page.Shapes;
      int shapesCount = shapes.Count;
      if(shapesCount == 0)
      {
        return;
      }

      // Visio's Shapes collection is indexed from 1.
      for(int i = 1; i <= shapesCount; i++)
      {
        Shape shape = shapes[i];
        // Connectors are skipped so that lines alone never widen the box.
        if(shape.NameU.ToLower().Contains("connector"))
        {
          continue;
        }
        double shapePinXmm = VisioUtils.GetShapePinXmm(shape);
        double shapeWidthMm = VisioUtils.GetShapeWidthMm(shape);
        double shapePinYmm = VisioUtils.GetShapePinYmm(shape);
        double shapeHeightMm = VisioUtils.GetShapeHeightMm(shape);
        // For example, a pin X of 50 and a width of 20 give left 40 and right 60.
        double shapeLeftMm = shapePinXmm - shapeWidthMm / 2;
        double shapeRighMm = shapePinXmm + shapeWidthMm / 2;
        double shapeTopMm = shapePinYmm + shapeHeightMm / 2;
        double shapeBottomMm = shapePinYmm - shapeHeightMm / 2;
        if(shapeRighMm > right)
        {
          right = shapeRighMm;
        }
        if(shapeTopMm > top)
        {
          top = shapeTopMm;
        }
        if(shapeLeftMm < left)
        {
          left = shapeLeftMm;
        }
        if(shapeBottomMm < bottom)
        {
          bottom = shapeBottomMm;
        }
      }
    }

    /// <summary>
    /// Orientation is stored in the print-properties row, not in the page row that holds width and
    /// height.
    /// </summary>
    public static Cell GetPageOrientationCell(Page page)
    {
      return page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPrintProperties, (short)VisCellIndices.visPrintPropertiesPageOrientation];
    }

    public void CenterDrawing(Page page)
    { // repositions all shapes on page so drawing is aligned to
      // center of page
      // (ReportLab can't calculate pointers between pages properly)
      GetDrawingBorders(page, out double right, out double top, out double left, out double bottom);
      // Example: a drawing spanning left 20 to right 120 has its center at 70. On a 210 mm wide
      // page the page center is 105, so every shape moves 35 mm right. The Y axis works the same
      // way.
      double drawingCenterX = (right + left) / 2;
      double drawingCenterY = (top + bottom) / 2;
      double pageWidth = page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPage, (short)VisCellIndices.visPageWidth].Result[VisUnitCodes.visMillimeters];
      double pageHeight = page.PageSheet.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowPage, (short)VisCellIndices.visPageHeight].Result[VisUnitCodes.visMillimeters];
      double pageCenterX = pageWidth / 2;
      double pageCenterY = pageHeight / 2;

     // Selects every top-level shape, so shapes inside groups move with their group, and shifts
     // them all by the same offset in millimeters.
     page.CreateSelection(VisSelectionTypes.visSelTypeAll, VisSelectMode.visSelModeOnlySuper, null).Move(pageCenterX - drawingCenterX, pageCenterY - drawingCenterY, VisUnitCodes.visMillimeters);
    }
  }
}
