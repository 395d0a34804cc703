/*
 * Maps named page formats to a width and height, stored in portrait order, and rotates them for
 * landscape. Dimension<T> works for any numeric type through INumber<T>. PageUnits uses it with
 * float values that match the standard sizes in millimetres.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Numerics;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Units;

public readonly struct Dimension<T>(T width, T height) where T : INumber<T>
{
    public T Width { get; } = width;

    public T Height { get; } = height;

    /// <summary>
    /// Swaps the two sides, so 210 x 297 becomes 297 x 210.
    /// </summary>
    public Dimension<T> Rotate() => new(Height, Width);
}

public static class PageUnits
{
    private static readonly IReadOnlyDictionary<WebViewPageFormat, Dimension<float>> PageSizes = new Dictionary<WebViewPageFormat, Dimension<float>>
    {
        { WebViewPageFormat.A5, new Dimension<float>(148, 210) },
        { WebViewPageFormat.A4, new Dimension<float>(210, 297) },
        { WebViewPageFormat.A3, new Dimension<float>(297, 420) },
        { WebViewPageFormat.Letter, new Dimension<float>(216, 279) },
        { WebViewPageFormat.Legal, new Dimension<float>(216, 356) },
        { WebViewPageFormat.Tabloid, new Dimension<float>(279, 432) },
        { WebViewPageFormat.B4, new Dimension<float>(250, 353) },
        { WebViewPageFormat.B5, new Dimension<float>(176, 250) },
    };

    public static Dimension<float> GetPageSize(
        WebViewPageFormat pageFormat,
        WebViewPageOrientation orientation)
    {
        // Formats missing from the table throw instead of falling back to a default size.
        if (!PageSizes.TryGetValue(pageFormat, out var pageSize))
        {
            throw new ArgumentOutOfRangeException(nameof(pageFormat), pageFormat, "Unknown page format");
        }

        // Landscape returns the rotated size, so A4 gives 297 x 210. Portrait and any other
        // orientation value return the stored portrait size unchanged.
        return orientation switch
        {
            WebViewPageOrientation.Portrait => pageSize,
            WebViewPageOrientation.Landscape => pageSize.Rotate(),
            _ => pageSize,
        };
    }
}
