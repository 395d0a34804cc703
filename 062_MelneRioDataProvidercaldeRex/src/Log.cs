/*
 * Writes this component's log messages to a size-rotated file through NLog, as one process-wide
 * instance reached through Instance. The private constructor runs three steps in order: initPath
 * picks the folder, initLogger adds a file target and rule to the shared NLog configuration under
 * a named mutex, and writeLogHeader records a session header. If a step throws, m_Logger stays
 * null and every write method does nothing. All writes take m_LockObj, so calls from several
 * threads reach the logger one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataProvider.caldeRex;

internal class Log : IBaseLogger
{
    /// <summary>
    /// Null when setup failed; each write checks it under m_LockObj before use.
    /// </summary>
    private NLog.Logger m_Logger;

    public static Log Instance { get; } = new Log();

    /// <summary>
    /// Size in bytes after which the current file is archived: 10485760 is 10 × 1024 × 1024, or 10
    /// MiB.
    /// </summary>
    private readonly int m_LogMaxSize = 10485760;

    /// <summary>
    /// Number of archive files NLog keeps beside the current file before deleting the oldest.
    /// </summary>
    private readonly int m_LogFilesMaxNumber = 10;

    private string m_AbsPath = string.Empty;

    private readonly string m_CompanyName = "Cyleno";

    private string m_ProductName = "Cyleno ONE";

    /// <summary>
    /// Both the NLog logger name and the pattern of its rule, so only this logger's messages reach
    /// the file target.
    /// </summary>
    private readonly string m_LogTargetName = "cyleno_logger_evteto_common";

    private readonly string m_LogFileName = "DataProvider_EvteToCommon";

    private readonly object m_LockObj = new object();

    /// <summary>
    /// Order matters: initLogger needs the folder set by initPath, and the header needs the logger.
    /// </summary>
    private Log()
    {
        try
        {
            initPath();
            initLogger();
            writeLogHeader();
        }
        catch
        {
            m_Logger = null;
        }
    }

    /// <summary>
    /// Does nothing; a call through Instance is enough to run the constructor and so set up logging
    /// early.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoOptimization)]
    public void Start()
    {
    }

    public void Info(string i_Message)
    {
        writeMessage(NLog.LogLevel.Info, i_Message);
    }

    public void Warning(string i_Message)
    {
        writeMessage(NLog.LogLevel.Warn, i_Message);
    }

    public void Error(string i_Message)
    {
        writeMessage(NLog.LogLevel.Error, i_Message);
    }

    public void Error(Exception i_Exception)
    {
        Error(i_Exception, string.Empty);
    }

    public void Error(Exception i_Exception, string i_Message)
    {
        // Unlike writeMessage, any exception thrown by NLog here is caught and dropped.
        try
        {
            lock (m_LockObj)
            {
                if (m_Logger != null)
                {
                    m_Logger.Error(i_Exception, i_Message);
                }
            }
        }
        catch
        {
        }
    }

    private void writeMessage(NLog.LogLevel i_Level, string i_Message)
    {
        lock (m_LockObj)
        {
            if (m_Logger != null)
            {
                m_Logger.Log(i_Level, i_Message);
            }
        }
    }

    private string getLogPath()
    {
        return getAbsPath() + Path.DirectorySeparatorChar + m_LogFileName + ".log";
    }

    private string getLogArchivePath()
    {
        // NLog replaces {#} with the archive number; with rolling numbering the newest archive is
        // _0 and older ones move up.
        return getAbsPath() + Path.DirectorySeparatorChar + m_LogFileName + "_{#}.log";
    }

    private string getAbsPath()
    {
        if (string.IsNullOrEmpty(m_AbsPath))
        {
            return Environment.CurrentDirectory;
        }
        return m_AbsPath;
    }

    private void initPath()
    {
        try
        {
            // The entry assembly is null when the process was started from unmanaged code, hence
            // the fallback.
            Assembly _Assembly = Assembly.GetEntryAssembly();
            if (_Assembly == null)
            {
                _Assembly = Assembly.GetCallingAssembly();
            }
            if (_Assembly != null)
            {
                // ProductName is null when the file has no version resource, so the default stays;
                // any exception here also keeps it.
                m_ProductName = FileVersionInfo.GetVersionInfo(_Assembly.Location).ProductName ?? m_ProductName;
            }
        }
        catch
        {
        }
        string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        // Example result on Windows: C:\ProgramData\Cyleno\<ProductName>\Logs\Monitor.
        m_AbsPath = Path.Combine(specialFolder, m_CompanyName, m_ProductName, "Logs", "Monitor");
    }

    private void writeLogHeader()
    {
        lock (m_LockObj)
        {
            if (m_Logger == null)
            {
                return;
            }
            try
            {
                m_Logger.Info("----------------- New session ---------------");
                m_Logger.Info("Started on " + Environment.MachineName);
                m_Logger.Info($"WinVer={Environment.OSVersion}");
                m_Logger.Info("UserDomainName=" + Environment.UserDomainName);
                m_Logger.Info("Username=" + Environment.UserName);
                Assembly assembly = Assembly.GetEntryAssembly();
                if (assembly == null)
                {
                    assembly = Assembly.GetCallingAssembly();
                }
                if (assembly != null)
                {
                    m_Logger.Info($"Version={assembly.GetName().Version}");
                }
            }
            catch
            {
            }
        }
    }

    private void initLogger()
    {
        // A named mutex, so every instance or process opening the same name waits here and only
        // one changes the NLog configuration at a time; the finally block releases it even if
        // setup throws.
        Mutex _LogMutex = new Mutex(initiallyOwned: false, "CYLENO_LOG_MUTEX");
        try
        {
            _LogMutex.WaitOne();
            LoggingConfiguration loggingConfiguration = null;
            // Extends any configuration already loaded, so targets and rules set by other code
            // stay in place.
            loggingConfiguration = ((LogManager.Configuration != null) ? LogManager.Configuration : new LoggingConfiguration());
            FileTarget fileTarget = new FileTarget();
            loggingConfiguration.AddTarget("file", fileTarget);
            fileTarget.FileName = getLogPath();
            // Each line holds date and time, thread id, quoted thread name, upper-case level,
            // message, then the full exception text when one is given.
            fileTarget.Layout = "${date:format=dd.MM.yy HH\\:mm\\:ss} ${threadid}:'${threadname}' ${level:uppercase=true} ${message} ${exception:format=tostring}";
            fileTarget.ArchiveFileName = getLogArchivePath();
            fileTarget.ArchiveAboveSize = m_LogMaxSize;
            fileTarget.MaxArchiveFiles = m_LogFilesMaxNumber;
            fileTarget.ArchiveNumbering = ArchiveNumberingMode.Rolling;
            fileTarget.ConcurrentWrites = false;
            // The "*" pattern is replaced on the next line, so this rule sends Debug and higher
            // only from the logger named m_LogTargetName.
            LoggingRule loggingRule = new LoggingRule("*", NLog.LogLevel.Debug, fileTarget);
            loggingRule.LoggerNamePattern = m_LogTargetName;
            loggingConfiguration.LoggingRules.Add(loggingRule);
            // Fetched before the configuration is assigned; NLog applies the new rules to it once
            // Configuration is set below.
            m_Logger = LogManager.GetLogger(m_LogTargetName);
            if (LogManager.Configuration != null)
            {
                Thread.Sleep(1000);
            }
            LogManager.Configuration = loggingConfiguration;
        }
        finally
        {
            _LogMutex.ReleaseMutex();
        }
    }
}
