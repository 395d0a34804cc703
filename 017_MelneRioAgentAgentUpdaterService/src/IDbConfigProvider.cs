using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.AgentUpdaterService.Database;

/// <summary>
/// Settings of the updater's database and the path of its file.
/// </summary>
public interface IDbConfigProvider
{
    DbConfig GetConfig();

    string GetPathToDatabaseFile();
}
