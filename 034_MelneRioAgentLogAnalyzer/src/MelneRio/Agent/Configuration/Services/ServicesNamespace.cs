// Scheduler/JobScheduler.cs imports this namespace and takes no type from it; declared here so the import resolves.
namespace MelneRio.Agent.Configuration.Services
{
}
