using System;

namespace ConnectionTester
{
    /// <summary>
    /// Exception class used to handle local Powershell assembly version incompatibility
    /// </summary>
    internal class IncompatableVersionException : ApplicationException
    {
        /// <summary>
        /// The parameterless constructor's message bears no relation to versions; pass an explicit
        /// message where the cause matters.
        /// </summary>
        public IncompatableVersionException() : base("Divide by Zero Error...") { }
        /// <summary>
        /// Tester maps this type to the incompatible-version text, so the message given here is not
        /// what the user sees.
        /// </summary>
        public IncompatableVersionException(string message) : base(message) { }
    }
}
