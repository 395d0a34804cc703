/*
 * Exception subclass that passes a caller-supplied message to the base Exception.
 */
using System;

namespace DBPrivate
{
    public class DBProviderInitializationException : Exception
    {
        public DBProviderInitializationException(string message) : base(message) { }
    }
}
