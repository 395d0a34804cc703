/*
 * Abstract base for the caching service exceptions, passing a message and an optional inner
 * exception to Exception.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Exceptions;

public abstract partial class BaseCachingServiceException : Exception
{
	protected BaseCachingServiceException(string message, Exception innerException) : base(message, innerException)
	{
	}
}
