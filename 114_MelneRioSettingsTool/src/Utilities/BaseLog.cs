using System;

namespace MelneRio.SettingsTool.Utilities
{
    /// <summary>
    /// The tool's log: the suite's Utilities.BaseLog (005's copy, built into 014 for net48), reached under the
    /// tool's own Utilities namespace.
    /// </summary>
    internal static class BaseLog
    {
        public static void Init(string dirToWriteTo, string dirFullAbsPath, bool createFolderTree) => global::Utilities.BaseLog.Init(dirToWriteTo, dirFullAbsPath, createFolderTree);

        public static void EnableDebugLogging() => global::Utilities.BaseLog.EnableDebugLogging();

        public static void WriteInfo(string message) => global::Utilities.BaseLog.WriteInfo(message);

        public static void WriteInfo(Exception ex) => global::Utilities.BaseLog.WriteInfo(ex);

        public static void WriteError(string message) => global::Utilities.BaseLog.WriteError(message);

        public static void WriteError(Exception ex) => global::Utilities.BaseLog.WriteError(ex);

        public static void WriteError(string prefix, Exception ex) => global::Utilities.BaseLog.WriteError(prefix, ex);
    }
}
