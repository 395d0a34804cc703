using System;

namespace Cyleno.DM.Requester
{
    /// <summary>
    /// Represents the exception that is raised for errors relevant to requests and responses management.
    /// </summary>
    public class RequesterException : Exception
    {
        /// <summary>
        /// Constructors are internal, so only this library can raise the exception. Callers can
        /// catch it but not create it.
        /// </summary>
        internal RequesterException() : base()
        {
        }
        /// <summary>
        /// Message only, with no inner exception.
        /// </summary>
        internal RequesterException(string message) : base(message)
        {
        }
        /// <summary>
        /// Keeps the underlying failure as InnerException so its stack trace survives wrapping.
        /// </summary>
        internal RequesterException(string message, Exception inner) : base(message, inner)
        {
        }
    }
    /// <summary>
    /// Represents the exception that is raised for errors relevant to requests and responses management.
    /// </summary>
    public class RequesterIssueHandlingException : RequesterException
    {
        /// <summary>
        /// Default message used when the caller supplies only the inner exception.
        /// </summary>
        const string _Message = "An exception occurred while processing issues.";
        /// <summary>
        /// The inner exception is required here. It carries the original failure raised while
        /// processing issues.
        /// </summary>
        internal RequesterIssueHandlingException(Exception exception) : base(_Message, exception)
        {
        }
        /// <summary>
        /// Custom message with a required inner exception. There is no overload without a cause.
        /// </summary>
        internal RequesterIssueHandlingException(string message, Exception exception) : base(message, exception)
        {
        }
    }
}
