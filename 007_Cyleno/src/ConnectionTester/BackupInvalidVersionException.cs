/*
 * Exception thrown when a backup server reports an unsupported version.
 */
using System;

namespace ConnectionTester
{
    internal class BackupInvalidVersionException : ApplicationException
    {
        public BackupInvalidVersionException(string message) : base(message) { }
    }
}
