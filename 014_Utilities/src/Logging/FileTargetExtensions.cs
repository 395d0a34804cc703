#if NET48
using NLog.Targets;

namespace Utilities
{
    /// <summary>
    /// The count of log file names that 005's BaseLog (built here on net48) sets on its NLog file target. NLog
    /// keeps no separate count of file names: the files it keeps are the archives, so the count is theirs.
    /// </summary>
    internal static class FileTargetExtensions
    {
        extension(FileTarget target)
        {
            public int maxLogFilenames
            {
                get => target.MaxArchiveFiles;
                set => target.MaxArchiveFiles = value;
            }
        }
    }
}
#endif
