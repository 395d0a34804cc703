namespace MelneRio.Agent.Interface.Exceptions;

using System;

/// <summary>
/// Class represents unrecoverable exception
/// </summary>
[Serializable]
public class UnrecoverableException : ApplicationException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UnrecoverableException"/> class.
    /// </summary>
    /// <param name="msg">An error message.</param>
    public UnrecoverableException(string msg)
        : base(msg)
    {
    }
}
