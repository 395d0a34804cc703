/*
 * Wraps a failure to retrieve data from the reporting service; a null message falls back to
 * DefaultMessage, which Exception.Message then returns.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Exceptions;

public class FetchReporterDataException : BaseCachingServiceException
{
	private const string DefaultMessage = "Failed to perform the operation. Unable to retrieve data from the Cyleno ONE Reporting service.";

	public FetchReporterDataException(Exception innerException, string message = null) :
		base(message ?? DefaultMessage, innerException)
	{
	}
}
