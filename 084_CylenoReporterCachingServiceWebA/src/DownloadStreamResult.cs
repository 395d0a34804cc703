/*
 * A file stream result that, given a file name, adds a Content-Disposition attachment header so
 * browsers download the stream as that file instead of showing it.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Net.Http.Headers;
using System.IO;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class DownloadStreamResult : FileStreamResult
    {
        private readonly string _fileName;

        public DownloadStreamResult(Stream downloadStream, string contentType, string fileName)
            : base(downloadStream, contentType)
        {
            _fileName = fileName;
        }

        public override Task ExecuteResultAsync(ActionContext context)
        {
            // The header is set before the base class writes the body, because headers cannot
            // change once the response has started.
            SetContentDispositionHeader(context, _fileName);
            return base.ExecuteResultAsync(context);
        }

        public static void SetContentDispositionHeader(ActionContext context, string fileName)
        {
            // With no file name, no header is added.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            var contentDisposition = new ContentDispositionHeaderValue("attachment")
            {
                FileName = fileName
            };

            context.HttpContext.Response.Headers[HeaderNames.ContentDisposition] = contentDisposition.ToString();
        }
    }
}
