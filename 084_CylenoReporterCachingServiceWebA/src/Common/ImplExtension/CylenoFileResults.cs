using System;
using System.IO;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.ImplExtension
{
   /// <summary>
   /// A stream result that the controller sends as a download.
   /// </summary>
   public class CylenoFileStreamResult : CylenoActionResult<Stream>
   {
      public CylenoFileStreamResult(Stream fileStream, string contentType, string fileDownloadName)
         : base(fileStream)
      {
         FileStream = fileStream;
         ContentType = contentType;
         FileDownloadName = fileDownloadName;
      }

      public Stream FileStream { get; }
      public string ContentType { get; }
      public string FileDownloadName { get; }
   }

   /// <summary>
   /// A download whose body the callback writes into the response stream.
   /// </summary>
   public class CylenoFileCallbackResult : CylenoActionResult<Stream>
   {
      public CylenoFileCallbackResult(string contentType, Func<Stream, Task> callback, string fileDownloadName)
         : base((Stream)null)
      {
         ContentType = contentType;
         Callback = callback;
         FileDownloadName = fileDownloadName;
      }

      public string ContentType { get; }
      public Func<Stream, Task> Callback { get; }
      public string FileDownloadName { get; }
   }
}
