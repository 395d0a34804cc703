/*
 * Records whether the web service is locked, together with the error code and message given to
 * Lock. It also keeps a logging operation open for the length of the lock. Unlock clears all three
 * values and disposes that operation, which ends it.
 */
using Serilog;
using SelvoVio;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.WebApiService
{
    public class WebServiceLocker : IWebServiceLocker
    {
        public bool IsLocked { get; private set; }
        public int ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; }

        private static readonly ILogger Log = LogProvider.GetLogger();
        private LogOperation _logOperation;

        public void Lock(int errorCode, string errorMessage)
        {
            // A second Lock before Unlock replaces the stored operation, and Unlock disposes only
            // the latest one.
            _logOperation = Log.Operation("WebService lock");
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
            IsLocked = true;
        }

        public void Unlock()
        {
            IsLocked = false;
            ErrorCode = 0;
            ErrorMessage = null;
            // The null check lets Unlock run without a prior Lock, and clearing the field
            // afterwards stops a repeated Unlock from disposing the operation twice.
            _logOperation?.Dispose();
            _logOperation = null;
        }
    }
}
