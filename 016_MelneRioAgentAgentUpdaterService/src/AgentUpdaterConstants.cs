namespace MelneRio.Agent.AgentUpdaterService;

public static class AgentUpdaterConstants
{
    /// <summary>
    /// The SQLite file of the updater service, resolved in the satellite's storage folder.
    /// </summary>
    public const string DbFileName = "AgentUpdaterService.db";
}
