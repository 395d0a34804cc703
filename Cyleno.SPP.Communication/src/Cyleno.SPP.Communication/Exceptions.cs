using System;

namespace Cyleno.SPP.Communication;

/// <summary>
/// Base of the channel layer's errors; a connection that cannot be opened or is rejected is reported with it.
/// </summary>
public class SPPException : Exception
{
    public SPPException(string message) : base(message)
    {
    }

    public SPPException(string message, Exception innerException) : base(message, innerException)
    {
    }
}

/// <summary>
/// No connected pier answers to the requested pier name.
/// </summary>
public class NamedPierNotFound : SPPException
{
    public NamedPierNotFound(string message) : base(message)
    {
    }

    public NamedPierNotFound(string message, Exception innerException) : base(message, innerException)
    {
    }
}

/// <summary>
/// The remote side could not run the call at all: the contract is not published there, the method is unknown to
/// it, or its arguments could not be read.
/// </summary>
public class InternalException : SPPException
{
    public InternalException(string message) : base(message)
    {
    }

    public InternalException(string message, Exception innerException) : base(message, innerException)
    {
    }
}

/// <summary>
/// The channel a call or stream travels on is closed or not connected.
/// </summary>
public class EndpointShutdownException : SPPException
{
    public EndpointShutdownException(string message) : base(message)
    {
    }

    public EndpointShutdownException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
