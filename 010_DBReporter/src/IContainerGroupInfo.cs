namespace DBReporter
{
    /// <summary>
    /// A performance-chart group: its name and the condition number that tells host groups (1)
    /// from datastore groups (2).
    /// </summary>
    public interface IContainerGroupInfo
    {
        string Name { get; }

        int Condition { get; }
    }
}
