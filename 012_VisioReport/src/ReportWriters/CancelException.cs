/*
 * An ApplicationException that signals a user cancelling a process; the parameterless constructor
 * supplies the fixed default message.
 */
using System;
using System.Runtime.Serialization;

namespace ReportWriters
{
    [Serializable]
    public class CancelException : ApplicationException
    {
        public const string DEFAULT_MESSAGE = "Process was cancelled by user";

        public CancelException() : base(DEFAULT_MESSAGE)
        {
        }

        public CancelException(string message) : base(message)
        {
        }

        /// <summary>
        /// Serialization constructor that passes the stored exception data on to the base class.
        /// </summary>
        public CancelException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
