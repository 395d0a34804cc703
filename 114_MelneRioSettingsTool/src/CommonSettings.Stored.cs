using System.Threading;
using SelvoVio;

namespace MelneRio.SettingsTool;

/// <summary>
/// The stored common settings that the tool's classes read under this class's name (SelvoVio's
/// CommonSettings), and the log export.
/// </summary>
public static partial class CommonSettings
{
    public static void ClearCache() => Settings.CommonSettings.ClearCache();

    public static bool DatabaseTrustServerCertificate => Settings.CommonSettings.DatabaseTrustServerCertificate;

    public static SqlEncryptMode DatabaseConnectionEncryptionMode => (SqlEncryptMode)Settings.CommonSettings.DatabaseConnectionEncryptionMode;

    public static int LogCompressionLevel => Settings.CommonSettings.LogCompressionLevel;

    public static bool SyslogEnabled => Settings.CommonSettings.SyslogEnabled;

    public static string SyslogServerAddress => Settings.CommonSettings.SyslogServerAddress;

    public static int SyslogServerPort => Settings.CommonSettings.SyslogServerPort;

    public static int SyslogTransportProtocol => Settings.CommonSettings.SyslogTransportProtocol;

    public static int SyslogFacility => Settings.CommonSettings.SyslogFacility;

    public static bool SyslogLoginAudit => Settings.CommonSettings.SyslogLoginAudit;

    public static bool SyslogActivitiesAudit => Settings.CommonSettings.SyslogActivitiesAudit;

    public static bool SyslogDataAccessAudit => Settings.CommonSettings.SyslogDataAccessAudit;

    public static bool SyslogDataChangesAudit => Settings.CommonSettings.SyslogDataChangesAudit;

    /// <summary>
    /// Packs the suite's logs (the folder the tool's own log is in, unless logsFolder names another) into
    /// zipFilePath; see Utilities.LogUtils.LogArchiver.Export.
    /// </summary>
    public static void ExportLogs(string zipFilePath, int compressionLevel, string logsFolder, bool currentOnly, DateTime modifiedSince,
        Action<int, string> progressCallback, CancellationToken? cancel)
    {
        global::Utilities.LogUtils.LogArchiver.Export(logsFolder ?? global::Utilities.BaseLog.BaseDirAbsPath, zipFilePath, compressionLevel,
            currentOnly, modifiedSince, progressCallback, cancel);
    }
}
