/*
 * Maps a file name to a MIME type by its extension using ASP.NET Core's built-in table, and falls
 * back to "application/unknown" for blank names or unknown extensions.
 */
using Microsoft.AspNetCore.StaticFiles;

using Serilog;

namespace Cyleno.Reporter.WebApiService.Extensions;

public static class MimeTypeExtensions
{
    private static readonly FileExtensionContentTypeProvider Provider = new FileExtensionContentTypeProvider();

    public static string GetMimeType(this string fileName, ILogger logger)
    {
        var contentType = "application/unknown";
        if (string.IsNullOrWhiteSpace(fileName))
        {
             return contentType;
        }

        if (!Provider.TryGetContentType(fileName, out var knownContentType))
        {
            // Only unknown extensions are logged, and only when a logger is passed; blank names
            // return without logging.
            if (logger != null)
            {
                logger.Error("Unknown mime type for file \"{FileName}\"", fileName);
            }

            return contentType;
        }

        return knownContentType;
    }
}
