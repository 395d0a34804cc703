// The cache database and data source path files import this namespace and take no type from it (the configuration class is in the part's root namespace); declared empty so the using resolves.
namespace MelneRio.Agent.DataCollectionService.Configuration
{
}
