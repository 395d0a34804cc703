namespace MelneRio.Agent.Deployment.Scenarios.Interfaces;

/// <summary>
/// The folder under which deployment files are kept on this machine.
/// </summary>
public interface IRootDirectoryProvider
{
    string GetRootDirectory();
}
