// Stand-in for the backup server's identity client library: errors raised for the identity service's answers.
using System;

namespace Cyleno.Backup.Identity.Client;

/// <summary>The identity service refused a request (an HTTP 4xx answer).</summary>
public class IdentityBaseException : Exception
{
    public IdentityBaseException(string message) : base(message)
    {
    }
}

/// <summary>The identity service answered that it cannot serve now (an HTTP 5xx answer).</summary>
public class IdentityConnectionException : IdentityBaseException
{
    public IdentityConnectionException(string message) : base(message)
    {
    }
}
