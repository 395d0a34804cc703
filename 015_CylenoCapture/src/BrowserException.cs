/*
 * Exception that carries a CaptureRetCodes value; when no message is passed, the code's enum name
 * becomes the exception message.
 */
using System;

// ReSharper disable CheckNamespace

namespace Cyleno.Capture
{
    internal class BrowserException : Exception
    {
        public CaptureRetCodes RetCode { get; }

        public BrowserException(CaptureRetCodes retcode, string message = null, Exception innerException = null)
                : base(message ?? retcode.ToString(), innerException)
        {
            RetCode = retcode;
        }
    }
}
