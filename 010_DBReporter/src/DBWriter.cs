using System.Threading;

namespace DBReporter
{
    /// <summary>
    /// The collected-data writer. WriteSyncMutex is held by every write path (and by
    /// DBProvider.ClearFailedSessionData while a failed session is rolled back), so writes never
    /// interleave.
    /// </summary>
    public class DBWriter
    {
        public static readonly Mutex WriteSyncMutex = new Mutex();
    }
}
