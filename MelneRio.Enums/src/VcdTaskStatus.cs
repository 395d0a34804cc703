namespace MelneRio.Enums
{
    /// <summary>
    /// Status of the last task of a vCloud entity, read from the taskStatus attribute of its query record
    /// (MelneRio.DataProvider.vCloud); None when the record carries no task. No file fixes the numbers.
    /// </summary>
    public enum VcdTaskStatus
    {
        None = 0,
        Unknown = 1,
        Success = 2,
        Running = 3,
        Warning = 4,
        Error = 5,
        Aborted = 6,
    }
}
