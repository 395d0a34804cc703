using System;
using Cyleno.SPP.Communication;

namespace Cyleno.Communication.TypeProvider;

/// <summary>
/// An interceptor refused the call.
/// </summary>
public class InvokeDeniedException : SPPException
{
    public InvokeDeniedException(string message) : base(message)
    {
    }

    /// <summary>
    /// Keeps the underlying error as InnerException.
    /// </summary>
    public InvokeDeniedException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
