/*
 * Declares a Get method that returns a DataCollectionServiceContext instance.
 */
namespace MelneRio.Agent.DataCollectionService.EF;

public interface IContextProvider
{
    DataCollectionServiceContext Get();
}
