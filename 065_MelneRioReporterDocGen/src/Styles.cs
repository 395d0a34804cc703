/*
 * Holds the process-wide typefaces, text styles, insets and colors used to draw the PDF report
 * with SkiaSharp. Three arrays of five typefaces (regular, semibold and bold) are loaded once from
 * font resources, and most text styles are projected from one of them, one entry per face. Static
 * initializers run in textual order, so the typeface arrays must stay above every style built from
 * them, or Select would receive null. Document padding is the only mutable state, and Configure
 * must run before DocumentPadding is read.
 */
using System;
using System.Linq;
using MelneRio.Reporter.DocGen.UnmanagedResources;
using SkiaSharp;

namespace MelneRio.Reporter.DocGen;

public static class Styles
{
    /// <summary>
    /// Page margins in points, applied to every side; Configure picks the larger one when asked for
    /// large padding.
    /// </summary>
    const float DocumentPaddingRegular = 18f;
    const float DocumentPaddingLargerBorder = 27f;

    /// <summary>
    /// Null until Configure runs, and DocumentPadding throws while it is null.
    /// </summary>
    private static SKRect? _documentPadding;

    /// <summary>
    /// One canvas unit per point, so every point size in this class passes through unchanged, e.g.
    /// 16 pt stays 16.
    /// </summary>
    public static float PtToPixels(float pt)
    {
        return pt;
    }

    /// <summary>
    /// Multiplies by 72/25.4, the points in a millimetre, since PtToPixels treats points as pixels:
    /// 10 mm gives about 28.35.
    /// </summary>
    public static float MmToPixels(float mm)
    {
        return mm*2.8346457f;
    }

    /// <summary>
    /// The embedded fonts are not in the tree: a font whose resource is missing falls back to the
    /// system's default family at the same weight.
    /// </summary>
    private static SKTypeface LoadTypeface(string name, SKFontStyleWeight weight)
    {
        var stream = ResourceManager.LoadFont(name);
        return stream != null
            ? SKTypeface.FromStream(stream)
            : SKTypeface.FromFamilyName(null, weight, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);
    }

    /// <summary>
    /// Index 0 is the primary face and the default that FromFamilyName returns, and the five
    /// families appear in the same order in the semibold and bold arrays. A missing resource still
    /// fills its slot with a system face, so the array keeps five entries.
    /// </summary>
    public static SKTypeface[] FallbackTypefaceRegular { get; } =
    [
        LoadTypeface("InterTight-Regular", SKFontStyleWeight.Normal),
        LoadTypeface("OpenSans-Regular", SKFontStyleWeight.Normal),
        LoadTypeface("NotoSans-Regular", SKFontStyleWeight.Normal),
        LoadTypeface("NotoSansKR-Regular", SKFontStyleWeight.Normal),
        LoadTypeface("NotoSansSC-Regular", SKFontStyleWeight.Normal),
    ];

    public static SKTypeface[] FallbackTypefaceSemiBold { get; } =
    [
        LoadTypeface("InterTight-SemiBold", SKFontStyleWeight.SemiBold),
        LoadTypeface("OpenSans-SemiBold", SKFontStyleWeight.SemiBold),
        LoadTypeface("NotoSans-SemiBold", SKFontStyleWeight.SemiBold),
        LoadTypeface("NotoSansKR-SemiBold", SKFontStyleWeight.SemiBold),
        LoadTypeface("NotoSansSC-SemiBold", SKFontStyleWeight.SemiBold),
    ];

    public static SKTypeface[] FallbackTypefaceBold { get; } =
    [
        LoadTypeface("InterTight-Bold", SKFontStyleWeight.Bold),
        LoadTypeface("OpenSans-Bold", SKFontStyleWeight.Bold),
        LoadTypeface("NotoSans-Bold", SKFontStyleWeight.Bold),
        LoadTypeface("NotoSansKR-Bold", SKFontStyleWeight.Bold),
        LoadTypeface("NotoSansSC-Bold", SKFontStyleWeight.Bold),
    ];

    /// <summary>
    /// Looks up each requested family name in order among the regular faces by exact FamilyName,
    /// using the first regular face when a name doesn't match. It returns the first candidate that
    /// has glyphs for all of text. With a null or empty list, or when no candidate covers the text,
    /// it returns the first regular face. Weight, width and slant don't affect the choice, so bold
    /// text also gets a regular face.
    /// </summary>
    public static SKTypeface FromFamilyName(
        string[]? fontFamilyName,
        string text,
        SKFontStyleWeight fontWeight,
        SKFontStyleWidth fontWidth,
        SKFontStyleSlant fontStyle)
    {
        var fallback = FallbackTypefaceRegular[0];

        var parameters = fontFamilyName ?? [];
        foreach (var parameter in parameters)
        {
            // An unknown name maps to the fallback face, so one call may test that face several
            // times.
            var typeface = FallbackTypefaceRegular.FirstOrDefault(x => x.FamilyName == parameter, fallback);
            if (typeface.ContainsGlyphs(text))
                return typeface;
        }

        return fallback;
    }

    public static SKFontManager DefaultFontManager => SKFontManager.Default;

    /// <summary>
    /// Each Select in this class yields one style per face of its source array, index for index,
    /// and each style gets its own SKPaint. This style is white 6 pt text with 8 pt above and
    /// below, on a 17 pt line.
    /// </summary>
    public static TextStyle[] ClassifiedContentBannerText { get; } =
        FallbackTypefaceRegular.Select(x =>
            new TextStyle
            {
                Paint = new SKPaint
                {
                    TextSize = Styles.PtToPixels(6),
                    IsAntialias = true,
                    Color = new SKColor(255, 255, 255),
                    TextAlign = SKTextAlign.Left,
                    Typeface = x
                },
                Padding = new SKRect
                {
                    Top = Styles.PtToPixels(8),
                    Bottom = Styles.PtToPixels(8)
                },
                LineHeight = Styles.PtToPixels(17)
            }).ToArray();

    /// <summary>
    /// Base paragraph style: black 6 pt text on a 9 pt line with no padding.
    /// </summary>
    public static TextStyle[] BodyText { get; } =
        FallbackTypefaceRegular.Select(x =>
            new TextStyle
            {
                Paint = new SKPaint
                {
                    TextSize = PtToPixels(6),
                    IsAntialias = true,
                    Color = new SKColor(0, 0, 0),
                    StrokeWidth = 3,
                    TextAlign = SKTextAlign.Left,
                    Typeface = x
                },
                Padding = new SKRect(),
                LineHeight = PtToPixels(9)
            }).ToArray();

    /// <summary>
    /// An SKRect here holds four separate insets rather than a rectangle. new() leaves every side
    /// at 0, and the other padding rects likewise keep 0 on any side they don't set.
    /// </summary>
    public static SKRect BodyPadding { get; } = new();

    public static float BrandingImageScaledWidthForWordBreak { get; } = 2f / 3f;

    public static SKRect BrandingImagePadding { get; } = new()
    {
        Left = PtToPixels(8)
    };

    public static float ChartGap { get; } = PtToPixels(12f);

    public static SKRect ChartPadding { get; } = new()
    {
        Top = PtToPixels(4)
    };

    /// <summary>
    /// Heading1 and Heading2 are black, while Heading3 and Heading4 are grey; the sizes step down
    /// from 16 to 7.5 pt, all using the bold faces.
    /// </summary>
    public static TextStyle[] Heading1 { get; } =
        FallbackTypefaceBold.Select(x =>
    new TextStyle
    {
        Paint = new SKPaint
        {
            TextSize = PtToPixels(16),
            IsAntialias = true,
            Color = new SKColor(0, 0, 0),
            StrokeWidth = 3,
            TextAlign = SKTextAlign.Left,
            Typeface = x
        },
        Padding = new SKRect
        {
            Bottom = PtToPixels(4)
        },
        LineHeight = PtToPixels(24)
    }).ToArray();

    /// <summary>
    /// The 12 pt top inset separates this heading from the content above it, whereas Heading1 pads
    /// only below.
    /// </summary>
    public static TextStyle[] Heading2 { get; } =
        FallbackTypefaceBold.Select(x =>
    new TextStyle
    {
        Paint = new SKPaint
        {
            TextSize = PtToPixels(10),
            IsAntialias = true,
            Color = new SKColor(0, 0, 0),
            StrokeWidth = 3,
            TextAlign = SKTextAlign.Left,
            Typeface = x
        },
        Padding = new SKRect
        {
            Top = PtToPixels(12)
        },
        LineHeight = PtToPixels(12)
    }).ToArray();

    public static TextStyle[] Heading3 { get; } =
        FallbackTypefaceBold.Select(x =>
    new TextStyle
    {
        Paint = new SKPaint
        {
            TextSize = PtToPixels(9),
            IsAntialias = true,
            Color = new SKColor(62, 69, 76),
            StrokeWidth = 3,
            TextAlign = SKTextAlign.Left,
            Typeface = x
        },
        Padding = new SKRect
        {
            Top = PtToPixels(12)
        },
        LineHeight = PtToPixels(12)
    }).ToArray();

    public static TextStyle[] Heading4  { get; } =
        FallbackTypefaceBold.Select(x =>
    new TextStyle
    {
        Paint = new SKPaint
        {
            TextSize = PtToPixels(7.5f),
            IsAntialias = true,
            Color = new SKColor(97, 104, 112),
            StrokeWidth = 3,
            TextAlign = SKTextAlign.Left,
            Typeface = x
        },
        Padding = new SKRect
        {
            Top = PtToPixels(12)
        },
        LineHeight = PtToPixels(9)
    }).ToArray();

    /// <summary>
    /// Heading5 and Heading6 return the same array instance as Heading4, so changing an entry
    /// through any of them changes all three. Derive variants with TextStyle.Clone.
    /// </summary>
    public static TextStyle[] Heading5 => Heading4;

    public static TextStyle[] Heading6 => Heading4;

    /// <summary>
    /// Same size and color as Heading3, but with 4 pt top padding instead of 12.
    /// </summary>
    public static TextStyle[] GroupHeading1 { get; } =
        FallbackTypefaceBold.Select(x =>
    new TextStyle
    {
        Paint = new SKPaint
        {
            TextSize = PtToPixels(9),
            IsAntialias = true,
            Color = new SKColor(62, 69, 76),
            StrokeWidth = 3,
            TextAlign = SKTextAlign.Left,
            Typeface = x
        },
        Padding = new SKRect
        {
            Top = PtToPixels(4)
        },
        LineHeight = PtToPixels(12)
    }).ToArray();

    /// <summary>
    /// The lambda ignores its argument: all five entries use the first bold face, unlike
    /// GroupHeading1, whose entries follow the array.
    /// </summary>
    public static TextStyle[] GroupHeading  { get; } =
        FallbackTypefaceBold.Select(_ =>
    new TextStyle
    {
        Paint = new SKPaint
        {
            TextSize = PtToPixels(7.5f),
            IsAntialias = true,
            Color = new SKColor(97, 104, 112),
            StrokeWidth = 3,
            TextAlign = SKTextAlign.Left,
            Typeface = Styles.FallbackTypefaceBold.First()
        },
        Padding = new SKRect
        {
            Top = PtToPixels(4)
        },
        LineHeight = PtToPixels(9)
    }).ToArray();

    public static SKRect ExceptionsAndWarningsTextPadding { get; } = new()
    {
        Top = PtToPixels(4f),
        Right = PtToPixels(4f),
        Bottom = PtToPixels(4f),
        Left = PtToPixels(4f),
    };

    public static SKRect ExceptionsAndWarningsPadding { get; } = new()
    {
        Top = PtToPixels(5f),
        Bottom = PtToPixels(5f),
    };

    public static SKColor ExceptionsAndWarningsBackgoundColor { get; } = new(255, 208, 134);

    public static SKRect TablePadding { get; } = new()
    {
        Top = PtToPixels(4)
    };

    /// <summary>
    /// Cell insets are 1 pt left and right, 2 pt top and 3 pt bottom.
    /// </summary>
    public static SKRect TableCellPadding { get; } = new()
    {
        Left = PtToPixels(1),
        Top = PtToPixels(2),
        Right = PtToPixels(1),
        Bottom = PtToPixels(3),
    };

    public static TextAlign TableTextAlign => TextAlign.Left;

    public static SKRect TableCellTextPadding { get; } = new()
    {
        Top = PtToPixels(0.8f),
        Bottom = PtToPixels(1.8f)
    };

    public static SKColor TableBorderColor { get; } = new(0, 0, 0);

    /// <summary>
    /// The regular array only sets how many entries there are; every entry uses the first semibold
    /// face.
    /// </summary>
    public static TextStyle[] TableHeader { get; } =
        FallbackTypefaceRegular.Select(_ =>
    new TextStyle
    {
        Paint = new SKPaint
        {
            TextSize = PtToPixels(6),
            IsAntialias = true,
            Color = new SKColor(0, 0, 0),
            StrokeWidth = 3,
            TextAlign = SKTextAlign.Left,
            Typeface = FallbackTypefaceSemiBold.First()
        },
        Padding = new SKRect(),
        LineHeight = PtToPixels(9)
    }).ToArray();

    /// <summary>
    /// The header rule is 0.5 pt, twice the 0.25 pt row rule.
    /// </summary>
    public static float TableHeaderBorder { get; } = PtToPixels(0.5f);
    /// <summary>
    /// As with TableHeader, every entry uses the first regular face whatever its index.
    /// </summary>
    public static TextStyle[] TableRow { get; } =
        FallbackTypefaceRegular.Select(_ =>
        new TextStyle
        {
            Paint = new SKPaint
            {
                TextSize = PtToPixels(6),
                IsAntialias = true,
                Color = new SKColor(0, 0, 0),
                StrokeWidth = 3,
                TextAlign = SKTextAlign.Left,
                Typeface = Styles.FallbackTypefaceRegular.First()
            },
            Padding = new SKRect(),
            LineHeight = PtToPixels(9)
        }).ToArray();

    public static float TableRowBorder { get; } = PtToPixels(0.25f);

    /// <summary>
    /// Identical to DefinitionListSectionHeading except that it projects the regular faces instead
    /// of the bold ones.
    /// </summary>
    public static TextStyle[] DefinitionListText { get; } =
        FallbackTypefaceRegular.Select(x =>
            new TextStyle
            {
                Paint = new SKPaint
                {
                    TextSize = PtToPixels(6),
                    IsAntialias = true,
                    Color = new SKColor(0, 0, 0),
                    StrokeWidth = 3,
                    TextAlign = SKTextAlign.Left,
                    Typeface = x
                },
                Padding = new SKRect
                {
                    Top = PtToPixels(4)
                },
                LineHeight = PtToPixels(9)
            }).ToArray();

    public static TextStyle[] DefinitionListSectionHeading { get; } =
        FallbackTypefaceBold.Select(x =>
            new TextStyle
            {
                Paint = new SKPaint
                {
                    TextSize = PtToPixels(6),
                    IsAntialias = true,
                    Color = new SKColor(0, 0, 0),
                    StrokeWidth = 3,
                    TextAlign = SKTextAlign.Left,
                    Typeface = x
                },
                Padding = new SKRect
                {
                    Top = PtToPixels(4)
                },
                LineHeight = PtToPixels(9)
            }).ToArray();

    public static float DefinitionListIndent { get; } = PtToPixels(8);

    public static TextStyle[] PaginationText { get; } =
        FallbackTypefaceRegular.Select(x =>
            new TextStyle
            {
                Paint = new SKPaint
                {
                    TextSize = PtToPixels(5),
                    IsAntialias = true,
                    Color = new SKColor(0, 0, 0),
                    StrokeWidth = 3,
                    TextAlign = SKTextAlign.Left,
                    Typeface = x
                },
                Padding = new SKRect
                {
                    Top = PtToPixels(8)
                },
                LineHeight = PtToPixels(7)
            }).ToArray();

    /// <summary>
    /// Alpha 63 of 255 makes the black text about 25% opaque, and SrcOver blends it over what is
    /// already drawn.
    /// </summary>
    public static TextStyle[] Watermark { get; } =
        FallbackTypefaceBold.Select(x =>
            new TextStyle
            {
                Paint = new SKPaint
                {
                    TextSize = PtToPixels(16),
                    IsAntialias = true,
                    Color = new SKColor(0, 0, 0, 63),
                    StrokeWidth = 3,
                    TextAlign = SKTextAlign.Left,
                    Typeface = x,
                    BlendMode = SKBlendMode.SrcOver,
                    FilterQuality = SKFilterQuality.High,
                },
                Padding = new SKRect(),
                LineHeight = PtToPixels(24)
            }).ToArray();

    /// <summary>
    /// Left and Top stay 0, so this is an 80 by 80 pt area starting at the origin.
    /// </summary>
    public static SKRect WatermarkRect { get; } = new()
    {
        Right = PtToPixels(80),
        Bottom = PtToPixels(80)
    };

    public static float WatermarkSlant => -44.17f;

    /// <summary>
    /// Sets all four sides to one value: Configure(true) gives 27 pt on each side and
    /// Configure(false) gives 18. Because the field is static, a later call replaces the value for
    /// every user.
    /// </summary>
    public static void Configure(bool useLargeDocumentPadding)
    {
        _documentPadding = new SKRect
        {
            Left = useLargeDocumentPadding ? PtToPixels(DocumentPaddingLargerBorder) : PtToPixels(DocumentPaddingRegular),
            Top = useLargeDocumentPadding ? PtToPixels(DocumentPaddingLargerBorder) : PtToPixels(DocumentPaddingRegular),
            Right = useLargeDocumentPadding ? PtToPixels(DocumentPaddingLargerBorder) : PtToPixels(DocumentPaddingRegular),
            Bottom = useLargeDocumentPadding ? PtToPixels(DocumentPaddingLargerBorder) : PtToPixels(DocumentPaddingRegular),
        };
    }

    public static SKRect DocumentPadding
    {
        get
        {
            // A nullable struct with no value boxes to null, so reading this before Configure
            // throws ArgumentNullException naming _documentPadding.
            ArgumentNullException.ThrowIfNull(_documentPadding, nameof(_documentPadding));
            return _documentPadding.Value;
        }
    }

    /// <summary>
    /// Mutable bundle of paint, insets, line height and background for one text run. The styles
    /// above are shared static instances, so callers that change one should work on a Clone.
    /// </summary>
    public class TextStyle
    {
        public required SKPaint Paint { get; set; }
        public SKRect Padding { get; set; }
        public float LineHeight { get; set; }
        /// <summary>
        /// No style here assigns it, so it stays at the zero color, which is fully transparent.
        /// </summary>
        public SKColor BackgroundColor { get; set; }

        /// <summary>
        /// Copies the paint through SKPaint.Clone, so edits to the copy's paint leave the shared
        /// style untouched. Padding, LineHeight and BackgroundColor are value types and are copied
        /// by assignment.
        /// </summary>
        public TextStyle Clone()
        {
            return new TextStyle
            {
                Paint = this.Paint.Clone(),
                Padding = this.Padding,
                LineHeight = this.LineHeight,
                BackgroundColor = this.BackgroundColor
            };
        }
    }
}
