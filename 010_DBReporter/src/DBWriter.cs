using System.Threading;

namespace DBReporter
{
    /// <summary>
    /// The collected-data writer. WriteSyncMutex is held by every write path (and by
    /// DBProvider.ClearFailedSessionData while a failed session is rolled back), so writes never
    /// interleave.
    /// </summary>
    public partial class DBWriter
    {
        public static readonly Mutex WriteSyncMutex = new Mutex();

        /// <summary>
        /// The object key of the business view root (the key generator's business view key: no host
        /// prefix, the same on every server).
        /// </summary>
        public const string BusinessViewKey = "BusinessView";
    }
}
