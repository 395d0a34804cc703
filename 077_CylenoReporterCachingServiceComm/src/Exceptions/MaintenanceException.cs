/*
 * Signals that the caching service is unavailable and carries the maintenance state that caused
 * it; it has no inner exception, and a null message falls back to DefaultMessage.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Exceptions;

public class MaintenanceException : BaseCachingServiceException
{
	private const string DefaultMessage = "Cyleno ONE Caching service is temporarily unavailable";

	public MaintenanceException(Models.Maintenance.MaintenanceState maintenanceState, string message = null) :
		base(message ?? DefaultMessage, null)
	{
		MaintenanceState = maintenanceState;
		Message = message ?? DefaultMessage;
	}

	public Models.Maintenance.MaintenanceState MaintenanceState { get; }

	public override string Message { get; }
}
