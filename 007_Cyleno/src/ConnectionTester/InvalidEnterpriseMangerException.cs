using System;

namespace ConnectionTester
{
    /// <summary>
    /// Exception class used to handle invalid enterprise manager server exceptions
    /// </summary>
    internal class InvalidEnterpriseMangerException : ApplicationException
    {
        /// <summary>
        /// The inner exception keeps the WMI connection failure that showed the Enterprise Manager
        /// namespace was missing.
        /// </summary>
        public InvalidEnterpriseMangerException(string message, Exception innerException)
            : base(message, innerException) {}
    }
}
