/*
 * Produces SVG bytes for a chart placeholder of a given size. A supplied SVG has its root width
 * and height overwritten. When no source bytes are given, a blank white rectangle is built from a
 * template instead.
 */
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace Cyleno.Reporter.ReportProcessing.Rendering;

public static class ChartStub
{
    private const string EmptyChartStubTemplate =
@"<svg 
width=""{0}"" 
height=""{1}"" 
xmlns=""http://www.w3.org/2000/svg"">
    <rect width=""{0}"" height=""{1}"" fill=""white""/>
</svg>";

    public static byte[] GetChartStub(int width, int height, byte[] stubSource)
    {
        if (stubSource is null || stubSource.Length == 0)
            return GetEmptyChartStub(width, height);

        using var stream = new MemoryStream(stubSource);
        var document = XDocument.Load(stream);
        var root = document.Root;
        root?.SetAttributeValue("width", width);
        root?.SetAttributeValue("height", height);
        
        // XDocument.ToString leaves out the XML declaration, and the text is encoded as UTF-8 with
        // no byte order mark.
        return Encoding.UTF8.GetBytes(document.ToString());
    }

    private static byte[] GetEmptyChartStub(int width, int height)
    {
        // For example, 200 and 100 fill every {0} and {1}, so both the svg and the rect become 200
        // by 100.
        var source = string.Format(EmptyChartStubTemplate, width, height);
        return Encoding.UTF8.GetBytes(source);
    }
}
