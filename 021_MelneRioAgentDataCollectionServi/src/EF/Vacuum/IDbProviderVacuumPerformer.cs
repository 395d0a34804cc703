/*
 * Declares one cancellable asynchronous method that performs a database vacuum.
 */
namespace MelneRio.Agent.DataCollectionService.EF.Vacuum;

public interface IDbProviderVacuumPerformer
{
    Task PerformVacuumAsync(CancellationToken cancellationToken);
}
