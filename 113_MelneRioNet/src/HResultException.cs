using System;
using MelneRio.Enums;

namespace MelneRio.Net
{
    /// <summary>
    /// An error that carries an HRESULT, so that a COM caller receives the code as the call's result.
    /// </summary>
    public class HResultException : Exception
    {
        public HResultException(string message)
            : this(message, ErrorCode.Fail)
        {
        }

        public HResultException(string message, ErrorCode code)
            : this(message, (int)code)
        {
        }

        public HResultException(string message, int hresult)
            : base(message)
        {
            HResult = hresult;
        }

        public HResultException(string message, ErrorCode code, Exception innerException)
            : base(message, innerException)
        {
            HResult = (int)code;
        }
    }

    /// <summary>
    /// HRESULT values that have no name in ErrorCode.
    /// </summary>
    public static class HResult
    {
        public const int INVALIDARG = unchecked((int)0x80070057);
        public const int ELEMENTNOTFOUND = unchecked((int)0x8002802B);
        public const int INVALID_OPERATION = unchecked((int)0x800710DD);
    }
}
