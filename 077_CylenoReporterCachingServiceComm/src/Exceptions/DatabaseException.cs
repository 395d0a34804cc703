/*
 * Wraps an underlying database failure and uses a fixed support-oriented message when the caller
 * passes none.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Exceptions;

public class DatabaseException : BaseCachingServiceException
{
	private const string DefaultMessage = "Failed to perform the operation. Unknown reporting database error. If the issue persists, contact the technical support team.";

	public DatabaseException(Exception innerException, string message = null) :
		base(message ?? DefaultMessage, innerException)
	{
		// Message is overridden with the same resolved text that was given to the base
		// constructor, so a null message makes both report DefaultMessage.
		Message = message ?? DefaultMessage;
	}

	public override string Message { get; }
}
