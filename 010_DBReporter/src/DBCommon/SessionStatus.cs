namespace DBCommon
{
    /// <summary>
    /// Status of a task session, stored as a byte in StatusID; the stored numbers are those of
    /// DataSets.dsSessions.SessionStatuses (the procedures take 2 and 3 as finished sessions).
    /// Backupped, BackuppedWithErrors and SuccessWithWarning are the retriever's (106) states of a
    /// collection in progress; they have no stored number in this tree and follow the known ones.
    /// </summary>
    public enum SessionStatus : byte
    {
        Processing = 0,
        Failed = 1,
        Warning = 2,
        Success = 3,
        Cancelled = 4,
        Backupped = 5,
        BackuppedWithErrors = 6,
        SuccessWithWarning = 7,
        // The retriever's (106) tag collection names two states so.
        seFailed = Failed,
        seSuccess = Success,
    }

    /// <summary>
    /// Severity of a session log line; MessageSeverity gives its text prefix. Info is the
    /// retriever's (106) name for Information.
    /// </summary>
    public enum Severity
    {
        Information,
        Warning,
        Error,
        Info = Information,
        INFO = Information,
        Normal = Information,
        WARNING = Warning,
        ERROR = Error,
    }

    /// <summary>
    /// Status of a task, stored as a byte by reporter.SetTaskStatus: Normal (0, the column's
    /// default) or Rollback while a failed session is rolled back.
    /// </summary>
    public enum TaskStatus : byte
    {
        Normal = 0,
        Rollback = 1,
    }
}
