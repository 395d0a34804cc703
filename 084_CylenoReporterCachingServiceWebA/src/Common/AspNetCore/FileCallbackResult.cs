using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.AspNetCore
{
   /// <summary>
   /// A download whose body the callback writes straight into the response stream.
   /// </summary>
   public class FileCallbackResult : FileResult
   {
      private readonly Func<Stream, Task> _callback;

      public FileCallbackResult(string contentType, Func<Stream, Task> callback, string fileDownloadName)
         : base(contentType)
      {
         // A null callback fails here, at construction, rather than when the result runs.
         _callback = callback ?? throw new ArgumentNullException(nameof(callback));
         FileDownloadName = fileDownloadName;
      }

      public override async Task ExecuteResultAsync(ActionContext context)
      {
         // The headers are set before the callback writes, because headers cannot change once the
         // body has started.
         DownloadStreamResult.SetContentDispositionHeader(context, FileDownloadName);
         context.HttpContext.Response.ContentType = ContentType;
         await _callback(context.HttpContext.Response.Body);
      }
   }
}
