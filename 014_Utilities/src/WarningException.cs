/*
 * Serializable exception carrying only a message, deriving directly from Exception.
 */
using System;

namespace Utilities
{
    [Serializable()]
    public class WarningException : Exception
    {
        public WarningException(string message) : base(message)
        {
        }
    }
}
