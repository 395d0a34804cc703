/*
 * Opens a file as a FileStream and deletes that file from disk when the stream is disposed, so the
 * file lasts only as long as the stream. A failed delete is logged and swallowed rather than
 * thrown from Dispose.
 */
using System;
using System.IO;
using Serilog;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.ReportProcessing.Rendering;

public sealed class CaptureFileStream : FileStream
{
    private readonly string _fileName;
    private bool _disposed;
    private readonly ILogger _logger;

    public CaptureFileStream(string fileName, ILogger logger, FileMode mode = FileMode.Open, FileAccess access = FileAccess.Read)
        : base(fileName, mode, access)
    {
        _fileName = fileName;
        _logger = logger;
    }

    protected override void Dispose(bool disposing)
    {
        // The flag turns repeated Dispose calls into no-ops, so the delete is tried at most once.
        if (!_disposed)
        {
            // The base stream is closed first, so its own handle no longer holds the file when the
            // delete runs.
            base.Dispose(disposing);

            if (File.Exists(_fileName))
            {
                try
                {
                    File.Delete(_fileName);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }

            _disposed = true;
        }
    }
}
