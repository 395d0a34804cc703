using System;

namespace Cyleno.Retriever.vCloud.Exceptions;

/// <summary>
/// Exception indicating that the current version of the vCloud Director is not supported.
/// </summary>
public class VCloudApiNotSupportedVersionException : Exception
{
    /// <summary>
    /// This fixed text is the only message the exception ever carries.
    /// </summary>
    private const string UnsupportedVersionMsg = "Cyleno ONE supports EvteTo vCloud Director starting from v9.5";

    /// <summary>
    /// Constructor
    /// </summary>
    public VCloudApiNotSupportedVersionException() : base(UnsupportedVersionMsg)
    {
    }
}
