/*
 * An exception for work stopped by a user request; the parameterless form carries DEFAULT_MESSAGE,
 * and the serialization constructor lets the [Serializable] type be rebuilt from stored data.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Utilities
{
    [Serializable()]
    public class CancelException : ApplicationException
    {
        public const string DEFAULT_MESSAGE = "Process was canceled by user";

        public CancelException() : base(DEFAULT_MESSAGE)
        {
        }

        public CancelException(string message) : base(message)
        {
        }

        public CancelException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
