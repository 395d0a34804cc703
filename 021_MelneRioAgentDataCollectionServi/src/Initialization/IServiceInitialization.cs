/*
 * Declares two asynchronous initialization steps, one for services and one for the database.
 */
namespace MelneRio.Agent.DataCollectionService.Initialization;

public interface IServiceInitialization
{
    Task InitializeServicesAsync();
    Task InitializeDatabaseAsync();
}
