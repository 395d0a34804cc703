using System;

namespace Cyleno.Retriever.vCloud.Exceptions;

/// <summary>
/// Represents an exception that is thrown when there is an issue with the login process for VCloud.
/// </summary>
public class VCloudLoginException : Exception
{
    /// <summary>
    /// Default message used when only the inner exception is supplied.
    /// </summary>
    private const string ErrorMessage = "Invalid username or password";

    /// <summary>
    /// Initializes a new instance of the <see cref="VCloudLoginException"/> class.
    /// </summary>
    /// <param name="innerException">
    /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified.
    /// </param>
    public VCloudLoginException(Exception innerException) : base(ErrorMessage, innerException)
    { 
    }

    /// <summary>
    /// Lets the caller replace the default credential message, for example when the failure has
    /// another cause.
    /// </summary>
    public VCloudLoginException(string message, Exception innerException) : base(message, innerException)
    {
        
    }
}
