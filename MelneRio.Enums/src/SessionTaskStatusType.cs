namespace MelneRio.Enums
{
    /// <summary>
    /// Status of a backup server's session task (monitor.BpSessionTask.status) in which its object was processed;
    /// 096's protected application lists compare it with these numbers (a task of status 1 or 3 processed its
    /// database).
    /// </summary>
    public enum SessionTaskStatusType : short
    {
        Success = 1,
        Completed = 3,
    }
}
