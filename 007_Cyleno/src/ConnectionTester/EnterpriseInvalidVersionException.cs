using System;

namespace ConnectionTester
{
    /// <summary>
    /// Exception class used to handle an unsupported enterprise manager version
    /// </summary>
    public class EnterpriseInvalidVersionException : ApplicationException
    {
        /// <summary>
        /// Thrown when no Enterprise Manager instance reports a supported version; Tester maps it
        /// to the invalid Enterprise Manager text.
        /// </summary>
        public EnterpriseInvalidVersionException(string message) : base(message) { }
    }
}
