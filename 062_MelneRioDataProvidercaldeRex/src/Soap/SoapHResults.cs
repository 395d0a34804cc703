using MelneRio.Enums;

namespace MelneRio.DataProvider.caldeRex.Soap
{
    /// <summary>
    /// The HRESULTs that the SOAP clients give their callers for server faults.
    /// </summary>
    internal static class SoapHResults
    {
        public const ErrorCode E_ACCESSDENIED = ErrorCode.E_ACCESSDENIED;
    }
}
