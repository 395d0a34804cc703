/*
 * UI exception for a failed install with a default text and status 400. The two shorter
 * constructors forward to the main one with that status.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ExtPackInstallException : BaseUiException
    {
        private const string DefaultText = "Failed to install extension module";

        private const int DefaultHttpCode = 400;

        /// <summary>
        /// A null uiText gives the default text. The non-nullable httpCode always wins over any
        /// status stored in innerException.
        /// </summary>
        public ExtPackInstallException(string uiText = null, int httpCode = DefaultHttpCode, Exception innerException = null)
            : base(uiText ?? DefaultText, httpCode, innerException)
        {
        }

        public ExtPackInstallException(string uiText, Exception innerException)
            : this(uiText, DefaultHttpCode, innerException)
        {
        }

        public ExtPackInstallException(Exception innerException) 
            : this(null, DefaultHttpCode, innerException)
        {
        }
    }
}
