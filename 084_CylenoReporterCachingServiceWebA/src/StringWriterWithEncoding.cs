/*
 * StringWriter whose Encoding property reports the given encoding instead of UTF-16, so
 * serializers that write an encoding declaration name that encoding.
 */
using System.IO;
using System.Text;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public sealed class StringWriterWithEncoding : StringWriter
   {
      public override Encoding Encoding { get; }

      public StringWriterWithEncoding( Encoding encoding )
      {
         Encoding = encoding;
      }
   }
}
