using System;
using System.Collections.Generic;
using System.IO;
using SkiaSharp;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// Cuts a captured dashboard picture into horizontal strips of at most PartHeight pixels, PNG each, for an
    /// e-mail that shows them inline one under the other (mail clients scale or cut one very tall picture).
    /// </summary>
    public static class PictureSplitter
    {
        public const int PartHeight = 1000;

        public static MemoryStream[] DoSplit(string imageFile)
        {
            using var image = SKBitmap.Decode(imageFile) ?? throw new InvalidDataException($"\"{imageFile}\" is not a picture");
            var parts = new List<MemoryStream>();
            for (int top = 0; top < image.Height; top += PartHeight)
            {
                var height = Math.Min(PartHeight, image.Height - top);
                using var part = new SKBitmap();
                if (!image.ExtractSubset(part, SKRectI.Create(0, top, image.Width, height)))
                    throw new InvalidDataException($"\"{imageFile}\" could not be cut at {top}");
                using var png = SKImage.FromBitmap(part).Encode(SKEncodedImageFormat.Png, 100);
                parts.Add(new MemoryStream(png.ToArray()));
            }

            return parts.ToArray();
        }
    }
}
