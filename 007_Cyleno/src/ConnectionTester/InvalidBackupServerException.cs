using System;

namespace ConnectionTester
{
    /// <summary>
    /// Exception class used to handle invalid backup exceptions
    /// </summary>
    internal class InvalidBackupServerException : ApplicationException
    {
        /// <summary>
        /// The inner exception keeps the WMI connection failure that showed the backup server
        /// namespace was missing.
        /// </summary>
        public InvalidBackupServerException(string message, Exception innerException)
            : base(message, innerException)
        {}
    }
}
