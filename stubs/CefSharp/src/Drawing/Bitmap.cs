// Stand-in for the CefSharp browser engine: the screenshot image that ScreenshotOrNull returns. CefSharp
// returns GDI+'s Bitmap (System.Drawing.Common), which has no GDI+ to run on Linux; this one holds the
// PNG that headless Chromium rendered and saves it as it is.
using System.Drawing.Imaging;
using System.IO;

namespace System.Drawing
{
    public sealed class Bitmap : IDisposable
    {
        private readonly byte[] _png;

        internal Bitmap(byte[] png)
        {
            _png = png;
        }

        public void Save(Stream stream, ImageFormat format)
        {
            stream.Write(_png, 0, _png.Length);
        }

        public void Dispose()
        {
        }
    }
}

namespace System.Drawing.Imaging
{
    public sealed class ImageFormat
    {
        public static ImageFormat Png { get; } = new ImageFormat();
    }
}
