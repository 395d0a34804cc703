/*
 * Gives Svg.Skia one typeface chosen to cover a given string.
 */
using Svg.Skia.TypefaceProviders;
using SkiaSharp;
using System.Text.RegularExpressions;
using System.Linq;

namespace MelneRio.Reporter.DocGen;

internal sealed class SvgTypefaceProvider : ITypefaceProvider
{
    private readonly string _text;
    private SKTypeface? _typeface;

    public SvgTypefaceProvider(string text)
    {
        // Control and format characters are removed so they can't fail the glyph check in
        // Styles.FromFamilyName.
        _text = Regex.Replace(text, @"\p{C}+", string.Empty);
    }

    public SKTypeface FromFamilyName(string fontFamily, SKFontStyleWeight fontWeight, SKFontStyleWidth fontWidth, SKFontStyleSlant fontStyle)
    {
        string[]? parameters = fontFamily?.Split(',')?.Select(x =>x.Trim().Trim('\''))?.ToArray();

        // The first result is cached, so later requests get the same face whatever family or
        // weight they ask for.
        _typeface ??= Styles.FromFamilyName(parameters,_text, fontWeight, fontWidth, fontStyle);

        return _typeface;
    }
}
