/*
 * A StringWriter that reports UTF-8 instead of the default UTF-16 as its Encoding, for consumers
 * that read that property.
 */
using System.IO;
using System.Text;

namespace Cyleno.Reporter.ReportProcessing.Extensions;

public class Utf8StringWriter : StringWriter
{
    private static readonly UTF8Encoding DefaultEncoding = new(true);

    public Utf8StringWriter(StringBuilder sb)
        : base(sb)
    {
    }

    public Utf8StringWriter()
    {
    }

    public override Encoding Encoding => DefaultEncoding;
}
