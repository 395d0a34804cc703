/*
 * Holds a single Path string, compared by value through record equality.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs
{
    public record LocalFolderSpec(string Path);
}
