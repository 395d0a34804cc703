/*
 * Not-found error that carries only the caller's message and no inner exception.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Exceptions;

public class ResourceNotFoundException : BaseCachingServiceException
{
	public ResourceNotFoundException(string message) : base(message, null)
	{
	}
}
