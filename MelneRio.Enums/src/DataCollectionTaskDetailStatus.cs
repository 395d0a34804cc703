namespace MelneRio.Enums
{
    /// <summary>
    /// Severity of one detail line of a data collection task.
    /// </summary>
    public enum DataCollectionTaskDetailStatus
    {
        Unknown = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
    }
}
