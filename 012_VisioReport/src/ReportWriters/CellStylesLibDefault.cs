/*
 * Builds a fixed set of named Excel XML cell styles with the CarlosAg ExcelXmlWriter library and
 * hands them out as one collection. Each public static property returns a constant style ID. The
 * constructor calls one private Create method per ID, and each method builds a WorksheetStyle with
 * that ID and sets its font, fill, alignment and borders. A consumer that adds the Styles
 * collection to a workbook can then tag cells with the same static names, which only works while
 * each property's string and the ID passed to its WorksheetStyle stay identical. Every border here
 * is a continuous line whose last argument is its weight: 1 for a thin line, 2 for a thick one.
 */
using System;
using System.Collections.Generic;
using CarlosAg.ExcelXmlWriter;
using Utilities;

namespace ReportWriters
{
    /// <summary>
    /// Each instance creates its own new style objects, while the static ID properties are shared
    /// by all instances and never change.
    /// </summary>
    public class CellStylesLibDefault : ICellStylesLib
    {

        /// <summary>
        /// The static properties below are the style IDs, and each one is passed as the ID to
        /// exactly one Create method further down. This ID is the only one spelled in lowercase.
        /// </summary>
        public static string CaptionStyle
        {
            get { return "caption"; }
        }

        public static string NormalStyle
        {
            get { return "Normal"; }
        }

        public static string NormalItalic
        {
            get { return "NormalItalic"; }
        }

        public static string ItalicNoBorders
        {
            get { return "ItalicNoBorders"; }
        }

        public static string NormalNoBorders
        {
            get { return "NormalNoBorders"; }
        }

        public static string NormalCenter
        {
            get { return "NormalCenter"; }
        }

        public static string GrayNormalCenter
        {
            get { return "GrayNormalCenter"; }
        }

        public static string GrayCenter
        {
            get { return "GrayCenter"; }
        }

        public static string GrayLeft
        {
            get { return "GrayLeft"; }
        }

        public static string GrayRight
        {
            get { return "GrayRight"; }
        }

        public static string NormalLeft
        {
            get { return "NormalLeft"; }
        }

        public static string NormalRight
        {
            get { return "NormalRight"; }
        }

        public static string TopLeftBorderStyle
        {
            get { return "TopLeftBorder"; }
        }

        public static string TopRightBorderStyle
        {
            get{return "TopRightBorder";}
        }

        public static string BottomLeftBorderStyle
        {
            get { return "BottomLeftBorder"; }
        }

        public static string BottomRightBorderStyle
        {
            get { return "BottomRightBorder"; }
        }

        public static string LeftBorderStyle
        {
            get { return "LeftBorder"; }
        }

        public static string RightBorderStyle
        {
            get { return "RightBorder"; }
        }

        public static string TopBorderStyle
        {
            get { return "TopBorder"; }
        }

        public static string Top2BorderStyle
        {
            get { return "Top2Border"; }
        }

        public static string BottomBorderStyle
        {
            get { return "BottomBorder"; }
        }

        public static string SeparatorStyle
        {
            get { return "Separator"; }
        }

        public static string NormalFirstLeft
        {
            get{return "NormalFirstLeft";}
        }

        public static string NormalFirstRight
        {
            get{return "NormalFirstRight";}
        }

        public static string NormalFirst
        {
            get{return "NormalFirst";}
        }

        public static string LinkLeft
        {
            get { return "LinkLeft";}
        }

        public static string LinkRightFirstCell
        {
            get { return "LinkRightFirstCell"; }
        }

        public static string LinkRight
        {
            get { return "LinkRight";}
        }

        public static string LinkStyle
        {
            get { return "Link";}
        }

        public static string ContentCaption
        {
            get { return "ContentCaption";}
        }

        public static string TitleCaption
        {
            get { return "TitleCaption";}
        }

        public static string StorageTitleLeft
        {
            get{return "StorageTitleLeft";}
        }

        public static string StorageTitleRight
        {
            get{return "StorageTitleRight";}
        }

        public static string StorageTitleNormal
        {
            get{return "StorageTitleNormal";}
        }



        /// <summary>
        /// The constructor fills this once with 34 styles, one per static ID, in the order it adds
        /// them; nothing else in the class writes to it.
        /// </summary>
        private List<WorksheetStyle> mStyles = new List<WorksheetStyle>();

        /// <summary>
        /// Returns the backing list itself typed as IEnumerable, not a copy, so enumerating it
        /// yields exactly the styles the constructor added, in the same order.
        /// </summary>
        public IEnumerable<WorksheetStyle> Styles { get { return  mStyles; } }

        /// <summary>
        /// Adds every style in a fixed order, with Normal first. All 34 IDs are distinct, so each
        /// style can be found by its ID alone. A new style needs three things: a static ID
        /// property, a Create method that passes that ID, and an Add call here. A style without an
        /// Add call is never exposed through Styles.
        /// </summary>
        public CellStylesLibDefault()
        {

            mStyles.Add(CreateNormalStyle());
            mStyles.Add(CreateCaptionStyle());
            mStyles.Add(CreateNormalItalic());
            mStyles.Add(CreateItalicNoBorders());
            mStyles.Add(CreateNormalNoBorders());
            mStyles.Add(CreateNormalLeftStyle());
            mStyles.Add(CreateNormalRightStyle());
            mStyles.Add(CreateTopLeftBorderStyle());
            mStyles.Add(CreateTopRightBorderStyle());
            mStyles.Add(CreateBottomLeftBorderStyle());
            mStyles.Add(CreateBottomRightBorderStyle());
            mStyles.Add(CreateLeftBorderStyle());
            mStyles.Add(CreateRightBorderStyle());
            mStyles.Add(CreateTopBorderStyle());
            mStyles.Add(CreateBottomBorderStyle());
            mStyles.Add(CreateTop2BorderStyle());
            mStyles.Add(CreateNormalCenter());
            mStyles.Add(CreateGrayNormalCenter());
            mStyles.Add(CreateGrayCenter());
            mStyles.Add(CreateGrayLeft());
            mStyles.Add(CreateGrayRight());
            mStyles.Add(CreateSeparatorStyle());
            mStyles.Add(CreateLinkLeftStyle());
            mStyles.Add(CreateLinkRightStyle());
            mStyles.Add(CreateLinkRightFirstCellStyle());
            mStyles.Add(CreateLinkStyle());
            mStyles.Add(CreateTitleCaptionStyle());
            mStyles.Add(CreateContentCaptionStyle());
            mStyles.Add(CreateNormalFirstLeftStyle());
            mStyles.Add(CreateNormalFirstRightStyle());
            mStyles.Add(CreateNormalFirstStyle());
            mStyles.Add(CreateStorageTitleLeftStyle());
            mStyles.Add(CreateStorageTitleRightStyle());
            mStyles.Add(CreateStorageTitleNormalStyle());

        }

        #region style creation methods

        /// <summary>
        /// Bold 12-point white text centred on a solid fill given as a hex value. The border helper
        /// gets weight 2 here, whereas every other SetAllBorders call in this file uses its
        /// one-argument form.
        /// </summary>
        WorksheetStyle CreateCaptionStyle()
        {
            WorksheetStyle caption = new WorksheetStyle(CaptionStyle);
            caption.Font.Bold = true;
            caption.Font.Size = 12;
            caption.Alignment.Horizontal = StyleHorizontalAlignment.Center;
            caption.Font.Color = "white";
            caption.Interior.Color = "#000080";
            caption.Interior.Pattern = StyleInteriorPattern.Solid;
            CellStyles.SetAllBorders(caption, 2);
            return caption;
        }

        /// <summary>
        /// Wrapped text with borders from the helper's one-argument form. No alignment, font or
        /// fill is set, so those stay at the library's defaults.
        /// </summary>
        WorksheetStyle CreateNormalStyle()
        {
            WorksheetStyle normal = new WorksheetStyle(NormalStyle);
            normal.Alignment.WrapText = true;
            CellStyles.SetAllBorders(normal);
            return normal;
        }

        /// <summary>
        /// Same settings as Normal plus an italic font. The two styles are built separately, so a
        /// change to CreateNormalStyle does not carry over to this one.
        /// </summary>
        WorksheetStyle CreateNormalItalic()
        {

            WorksheetStyle normal = new WorksheetStyle(NormalItalic);
            normal.Alignment.WrapText = true;
            CellStyles.SetAllBorders(normal);
            normal.Font.Italic = true;
            return normal;
        }

        /// <summary>
        /// Italic wrapped text with no borders added, the borderless counterpart of NormalItalic.
        /// </summary>
        WorksheetStyle CreateItalicNoBorders()
        {
            WorksheetStyle normal = new WorksheetStyle(ItalicNoBorders);
            normal.Alignment.WrapText = true;
            normal.Font.Italic = true;
            return normal;
        }

        /// <summary>
        /// Only turns on text wrapping; no borders, font or fill are set.
        /// </summary>
        WorksheetStyle CreateNormalNoBorders()
        {
            WorksheetStyle normal = new WorksheetStyle(NormalNoBorders);
            normal.Alignment.WrapText = true;
            return normal;
        }

        /// <summary>
        /// Vertically centred wrapped text with thin left and right edges and thick top and bottom
        /// edges. Horizontal alignment is left unset.
        /// </summary>
        WorksheetStyle CreateNormalCenter()
        {
            WorksheetStyle normal = new WorksheetStyle(NormalCenter);
            normal.Alignment.WrapText = true;
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            return normal;

        }

        /// <summary>
        /// Bold text on a solid LightGray fill, centred both ways. It uses the same edge weights as
        /// NormalCenter: thin sides, thick top and bottom.
        /// </summary>
        WorksheetStyle CreateGrayNormalCenter()
        {
            WorksheetStyle normal = new WorksheetStyle(GrayNormalCenter);
            normal.Font.Bold = true;
            normal.Interior.Color = "LightGray";
            normal.Interior.Pattern = StyleInteriorPattern.Solid;
            normal.Alignment.WrapText = true;
            normal.Alignment.Horizontal = StyleHorizontalAlignment.Center;
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            return normal;

        }

        /// <summary>
        /// Same fill, font and centring as GrayNormalCenter, but its borders come from the shared
        /// helper rather than from per-edge weights.
        /// </summary>
        WorksheetStyle CreateGrayCenter()
        {
            WorksheetStyle normal = new WorksheetStyle(GrayCenter);
            normal.Font.Bold = true;
            normal.Interior.Color = "LightGray";
            normal.Interior.Pattern = StyleInteriorPattern.Solid;
            normal.Alignment.WrapText = true;
            normal.Alignment.Horizontal = StyleHorizontalAlignment.Center;
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            CellStyles.SetAllBorders(normal);
            return normal;

        }

        /// <summary>
        /// Bold LightGray cell centred both horizontally and vertically, with thin left, right and
        /// bottom edges and a thick top. A GrayLeft cell placed above a GrayRight cell, whose
        /// bottom is thick, gives a two-row block with thick lines at its top and bottom.
        /// </summary>
        WorksheetStyle CreateGrayLeft()
        {
            WorksheetStyle normal = new WorksheetStyle(GrayLeft);
            normal.Font.Bold = true;
            normal.Interior.Color = "LightGray";
            normal.Interior.Pattern = StyleInteriorPattern.Solid;
            normal.Alignment.WrapText = true;
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Alignment.Horizontal = StyleHorizontalAlignment.Center;
            normal.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            return normal;
        }

        /// <summary>
        /// Mirror of GrayLeft, with a thin top and a thick bottom, so it closes the two-row block
        /// that a GrayLeft cell above it opens.
        /// </summary>
        WorksheetStyle CreateGrayRight()
        {
            WorksheetStyle normal = new WorksheetStyle(GrayRight);
            normal.Font.Bold = true;
            normal.Interior.Color = "LightGray";
            normal.Interior.Pattern = StyleInteriorPattern.Solid;
            normal.Alignment.WrapText = true;
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Alignment.Horizontal = StyleHorizontalAlignment.Center;
            normal.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            return normal;
        }

        /// <summary>
        /// The Left/Right pairs in this file follow one pattern: the Left variant has a thick top
        /// and a thin bottom, and the Right variant has a thin top and a thick bottom. This one has
        /// wrapped, vertically centred text and no fill.
        /// </summary>
        WorksheetStyle CreateNormalLeftStyle()
        {
            WorksheetStyle normal = new WorksheetStyle(NormalLeft);
            normal.Alignment.WrapText = true;
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            return normal;
        }

        /// <summary>
        /// Wrapped, vertically centred plain text with a thin top and a thick bottom. It is the
        /// lower partner of NormalLeft.
        /// </summary>
        WorksheetStyle CreateNormalRightStyle()
        {
            WorksheetStyle normal = new WorksheetStyle(NormalRight);
            normal.Alignment.WrapText = true;
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            return normal;
        }

        /// <summary>
        /// Draws only a thin right edge and a thick top edge; no left or bottom edge is set.
        /// </summary>
        WorksheetStyle CreateTopLeftBorderStyle()
        {
            WorksheetStyle style = new WorksheetStyle(TopLeftBorderStyle);
            style.Alignment.WrapText = true;
            style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            return style;
        }

        /// <summary>
        /// Draws a thin right edge and a thick bottom edge; no top edge is set.
        /// </summary>
        WorksheetStyle CreateTopRightBorderStyle()
        {
            WorksheetStyle style = new WorksheetStyle(TopRightBorderStyle);
            style.Alignment.WrapText = true;
            style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            return style;
        }

        /// <summary>
        /// Draws a thin left edge and a thick top edge; no bottom or right edge is set.
        /// </summary>
        WorksheetStyle CreateBottomLeftBorderStyle()
        {
            WorksheetStyle style = new WorksheetStyle(BottomLeftBorderStyle);
            style.Alignment.WrapText = true;
            style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            return style;
        }

        /// <summary>
        /// Draws a thin left edge and a thick bottom edge.
        /// </summary>
        WorksheetStyle CreateBottomRightBorderStyle()
        {
            WorksheetStyle style = new WorksheetStyle(BottomRightBorderStyle);
            style.Alignment.WrapText = true;
            style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            return style;
        }

        /// <summary>
        /// Draws only a thick top edge; no left edge is set.
        /// </summary>
        WorksheetStyle CreateLeftBorderStyle()
        {
            WorksheetStyle style = new WorksheetStyle(LeftBorderStyle);
            style.Alignment.WrapText = true;
            style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            return style;
        }

        /// <summary>
        /// Draws only a thick bottom edge; no right edge is set.
        /// </summary>
        WorksheetStyle CreateRightBorderStyle()
        {
            WorksheetStyle style = new WorksheetStyle(RightBorderStyle);
            style.Alignment.WrapText = true;
            style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            return style;
        }

        /// <summary>
        /// Draws only a thin right edge; no top edge is set.
        /// </summary>
        WorksheetStyle CreateTopBorderStyle()
        {
            WorksheetStyle style = new WorksheetStyle(TopBorderStyle);
            style.Alignment.WrapText = true;
            style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            return style;
        }

        /// <summary>
        /// Same as TopBorder except that its single right edge has weight 2 instead of 1.
        /// </summary>
        WorksheetStyle CreateTop2BorderStyle()
        {
            WorksheetStyle style = new WorksheetStyle(Top2BorderStyle);
            style.Alignment.WrapText = true;
            style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 2);
            return style;
        }

        /// <summary>
        /// Draws only a thin left edge; no bottom edge is set.
        /// </summary>
        WorksheetStyle CreateBottomBorderStyle()
        {
            WorksheetStyle style = new WorksheetStyle(BottomBorderStyle);
            style.Alignment.WrapText = true;
            style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            return style;
        }

        /// <summary>
        /// Bold text on a LightGray fill, with vertical centring but no horizontal alignment,
        /// unlike GrayLeft. Its borders match GrayLeft: thin left, right and bottom edges and a
        /// thick top.
        /// </summary>
        WorksheetStyle CreateNormalFirstLeftStyle()
        {
            WorksheetStyle normal = new WorksheetStyle(NormalFirstLeft);
            normal.Font.Bold = true;
            normal.Interior.Color = "LightGray";
            normal.Interior.Pattern = StyleInteriorPattern.Solid;
            normal.Alignment.WrapText = true;
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            return normal;
        }

        /// <summary>
        /// Bold text on LightGray, vertically centred, with thin sides and top and a thick bottom.
        /// It is the lower partner of NormalFirstLeft.
        /// </summary>
        WorksheetStyle CreateNormalFirstRightStyle()
        {
            WorksheetStyle normal = new WorksheetStyle(NormalFirstRight);
            normal.Font.Bold = true;
            normal.Interior.Color = "LightGray";
            normal.Interior.Pattern = StyleInteriorPattern.Solid;
            normal.Alignment.WrapText = true;
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            return normal;
        }

        /// <summary>
        /// Same fill, font and alignment as NormalFirstLeft and NormalFirstRight, but with all four
        /// edges thin, for a cell that takes neither a thick top nor a thick bottom.
        /// </summary>
        WorksheetStyle CreateNormalFirstStyle()
        {
            WorksheetStyle normal = new WorksheetStyle(NormalFirst);
            normal.Font.Bold = true;
            normal.Interior.Color = "LightGray";
            normal.Interior.Pattern = StyleInteriorPattern.Solid;
            normal.Alignment.WrapText = true;
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 1);
            return normal;
        }

        /// <summary>
        /// Changes no font, fill, wrap or alignment. It draws a thin right edge and thick top,
        /// bottom and left edges.
        /// </summary>
        WorksheetStyle CreateSeparatorStyle()
        {

            WorksheetStyle style = new WorksheetStyle(SeparatorStyle);
            style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 2);
            return style;
        }

        /// <summary>
        /// Blue, vertically centred text with no wrapping, bordered like NormalLeft: thin sides and
        /// bottom, thick top. Only the colour is set, with no underline.
        /// </summary>
        WorksheetStyle CreateLinkLeftStyle()
        {
            WorksheetStyle normal = new WorksheetStyle(LinkLeft);
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Font.Color = "blue";
            normal.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            return normal;

        }

        /// <summary>
        /// Blue, wrapped, vertically centred text with thin right and top edges and a thick bottom.
        /// Unlike LinkLeft, it sets no left edge.
        /// </summary>
        WorksheetStyle CreateLinkRightFirstCellStyle()
        {
            WorksheetStyle normal = new WorksheetStyle(LinkRightFirstCell);
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Font.Color = "blue";
            normal.Alignment.WrapText = true;
            normal.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            return normal;

        }

        /// <summary>
        /// Blue, wrapped, vertically centred text with a thin top and a thick bottom and no side
        /// edges at all.
        /// </summary>
        WorksheetStyle CreateLinkRightStyle()
        {
            WorksheetStyle normal = new WorksheetStyle(LinkRight);
            normal.Alignment.Vertical = StyleVerticalAlignment.Center;
            normal.Font.Color = "blue";
            normal.Alignment.WrapText = true;
            normal.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 1);
            normal.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            return normal;

        }

        /// <summary>
        /// Blue single-underlined text indented two levels, with no borders and no wrapping.
        /// </summary>
        WorksheetStyle CreateLinkStyle()
        {
            WorksheetStyle normal = new WorksheetStyle(LinkStyle);
            normal.Alignment.Indent = 2;
            normal.Font.Color = "blue";
            normal.Font.Underline = UnderlineStyle.Single;
            return normal;

        }

        /// <summary>
        /// Bold 14-point text indented one level, with no borders and no fill.
        /// </summary>
        WorksheetStyle CreateContentCaptionStyle()
        {
            WorksheetStyle caption = new WorksheetStyle(ContentCaption);
            caption.Font.Bold = true;
            caption.Font.Size = 14;
            caption.Alignment.Indent = 1;
            return caption;
        }

        /// <summary>
        /// The largest font in the set: 20-point blue single-underlined text, not bold, centred on
        /// a solid LightGray fill and without borders.
        /// </summary>
        WorksheetStyle CreateTitleCaptionStyle()
        {
            WorksheetStyle caption = new WorksheetStyle(TitleCaption);
            caption.Font.Color = "blue";
            caption.Font.Size = 20;
            caption.Font.Underline = UnderlineStyle.Single;
            caption.Interior.Color = "LightGray";
            caption.Interior.Pattern = StyleInteriorPattern.Solid;
            caption.Alignment.Horizontal = StyleHorizontalAlignment.Center;
            return caption;
        }

        /// <summary>
        /// Bold text with thin left and right edges and a thick top. With a StorageTitleRight cell
        /// beneath it, the two rows share thick lines at top and bottom. StorageTitleNormal cells
        /// between them keep only the thin side lines.
        /// </summary>
        WorksheetStyle CreateStorageTitleLeftStyle()
        {
            WorksheetStyle style = new WorksheetStyle(StorageTitleLeft);
            style.Font.Bold = true;
            style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous, 2);
            return style;

        }

        /// <summary>
        /// Bold text with thin sides and a thick bottom edge, the lower closing row for the
        /// StorageTitle styles.
        /// </summary>
        WorksheetStyle CreateStorageTitleRightStyle()
        {
            WorksheetStyle style = new WorksheetStyle(StorageTitleRight);
            style.Font.Bold = true;
            style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous, 2);
            return style;
        }

        /// <summary>
        /// Bold text with thin left and right edges only, and no top or bottom edge.
        /// </summary>
        WorksheetStyle CreateStorageTitleNormalStyle()
        {
            WorksheetStyle style = new WorksheetStyle(StorageTitleNormal);
            style.Font.Bold = true;
            style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous, 1);
            style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous, 1);
            return style;
        }


        #endregion
    }
}
