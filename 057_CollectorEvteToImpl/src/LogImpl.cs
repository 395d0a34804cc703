/*
 * Provides one logger for the whole process that writes to a size-limited, rolling file through
 * NLog, plus a category wrapper that puts a prefix on messages before passing them on. Building
 * the singleton first works out the log folder from the entry assembly's product name. It then
 * sets up the file target while holding a named system mutex, and finally writes a session header.
 * Every write locks a private object. Exception logging swallows any failure inside the logger,
 * while plain message writes let failures propagate.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using MelneRio.DataProvider.Api;

namespace Collector.EvteTo.Impl
{
    public class Log : IBaseLogger
    {
        private NLog.Logger m_Logger;
        /// <summary>
        /// Also used as the rule's logger-name pattern, so only the logger with this exact name is
        /// sent to the file target.
        /// </summary>
        private string m_LogTargetName = "cyleno_logger_collector_evteto";
        /// <summary>
        /// 10 * 1024 * 1024 = 10,485,760 bytes; a file that grows past this size is archived.
        /// </summary>
        private int m_LogMaxSize = 10 * 1024 * 1024; // 10 MB
        private int m_LogFilesMaxNumber = 10; // max 10 archive files
        private string m_LogFileName = "MelneRio.Collector.EvteTo";
        /// <summary>
        /// Stays empty until initPath sets it; while it is empty, getAbsPath falls back to the
        /// current directory.
        /// </summary>
        private string m_AbsPath = string.Empty;
        private string m_CompanyName = "Cyleno";
        private string m_ProductName = "Cyleno ONE";
        private object m_LockObj = new object();

        /// <summary>
        /// The static initializer runs the private constructor once, on first access to Instance.
        /// </summary>
        public static Log Instance { get; } = new Log();

        /// <summary>
        /// The order matters: initPath must set the folder before initLogger builds file names from
        /// it, and writeLogHeader needs the m_Logger that initLogger assigns.
        /// </summary>
        private Log()
        {
            initPath();
            initLogger();
            writeLogHeader();
        }

        /// <summary>
        /// The body is empty; the call has to go through Instance, which forces the singleton, and
        /// with it the logger setup, to be created.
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
        public void Error(System.Exception i_Exception)
        {
            Error(i_Exception, string.Empty);
        }
        /// <summary>
        /// Any exception thrown while logging is swallowed here, unlike in writeMessage, so
        /// reporting an error never raises a second one.
        /// </summary>
        public void Error(System.Exception i_Exception, string i_Message)
        {
            try
            {
                lock (m_LockObj)
                {
                    m_Logger.Error(i_Exception, i_Message);
                }
            }
            catch
            {}
        }
        private void writeMessage(NLog.LogLevel i_Level, string i_Message)
        {
            lock (m_LockObj)
            {
                m_Logger.Log(i_Level, i_Message);
            }
        }
        private string getLogPath()
        {
            // Gives, for example, <folder>/MelneRio.Collector.EvteTo.log.
            return getAbsPath() + Path.DirectorySeparatorChar + m_LogFileName + ".log";
        }
        private string getLogArchivePath()
        {
            // NLog replaces {#} with the archive number, giving names such as
            // MelneRio.Collector.EvteTo_0.log.
            return getAbsPath() + Path.DirectorySeparatorChar + m_LogFileName + "_{#}.log";
        }
        private string getAbsPath()
        {
            return string.IsNullOrEmpty(m_AbsPath) ? Environment.CurrentDirectory : m_AbsPath;
        }
        private void initPath()
        {
            try
            {
                // GetEntryAssembly can return null when the process was not started from a managed
                // executable; called from here, GetCallingAssembly then returns this logger's own
                // assembly.
                Assembly thisExeAssembly = Assembly.GetEntryAssembly();
                if (thisExeAssembly == null)
                    thisExeAssembly = System.Reflection.Assembly.GetCallingAssembly();

                if (thisExeAssembly != null)
                {
                    // This replaces the default product name used in the log folder; if the lookup
                    // throws or finds no name, the default is kept.
                    string productName = FileVersionInfo.GetVersionInfo(thisExeAssembly.Location).ProductName;
                    if (productName != null)
                        m_ProductName = productName;
                }
            }
            catch { }

            // For example:
            // <CommonApplicationData>/Cyleno/<product>/Logs/Monitor/MelneRio.Collector.EvteTo.log.
            m_AbsPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                m_CompanyName, m_ProductName, "Logs", "Monitor");
        }
        private void writeLogHeader()
        {
            lock (m_LockObj)
            {
                try
                {
                    m_Logger.Info("----------------- New session ---------------");
                    m_Logger.Info(string.Format("Started on {0}", Environment.MachineName));
                    m_Logger.Info(string.Format("WinVer={0}", Environment.OSVersion));
                    m_Logger.Info(string.Format("UserDomainName={0}", Environment.UserDomainName));
                    m_Logger.Info(string.Format("Username={0}", Environment.UserName));

                    Assembly thisExeAssembly = Assembly.GetEntryAssembly();
                    if (thisExeAssembly == null)
                        thisExeAssembly = System.Reflection.Assembly.GetCallingAssembly();

                    if (thisExeAssembly != null)
                    {
                        m_Logger.Info(string.Format("Version={0}", thisExeAssembly.GetName().Version));
                    }
                }
                catch
                {
                    //ignore exceptions
                }
            }
        }

        private void initLogger()
        {
            // The mutex has a system-wide name, so every process opening the same name waits in
            // turn before changing its logging configuration.
            Mutex mutex = new Mutex(false, "CYLENO_LOG_MUTEX");

            try
            {
                // Wait for exclusive access.
                mutex.WaitOne();

                // Reusing an existing configuration keeps targets and rules added elsewhere; this
                // file target is added alongside them.
                LoggingConfiguration logConfig = null;
                if (LogManager.Configuration != null)
                {
                    logConfig = LogManager.Configuration;
                }
                else
                {
                    logConfig = new LoggingConfiguration();
                }

                FileTarget fileTarget = new FileTarget();
                logConfig.AddTarget("file", fileTarget);

                fileTarget.FileName = Layout.FromString(getLogPath());
                fileTarget.Layout = Layout.FromString("${date:format=dd.MM.yy HH\\:mm\\:ss} ${threadid} ${level:uppercase=true} ${message} ${exception:format=tostring}");

                fileTarget.ArchiveFileName = Layout.FromString(getLogArchivePath());
                fileTarget.ArchiveAboveSize = m_LogMaxSize;
                fileTarget.MaxArchiveFiles = m_LogFilesMaxNumber;
                fileTarget.ArchiveNumbering = ArchiveNumberingMode.Rolling;

                fileTarget.ConcurrentWrites = false;

                // The rule accepts Debug and above, and setting LoggerNamePattern narrows it from
                // "*" to this one logger.
                var rule = new LoggingRule("*", NLog.LogLevel.Debug, fileTarget);
                rule.LoggerNamePattern = m_LogTargetName;
                logConfig.LoggingRules.Add(rule);

                // The logger is fetched before the configuration is applied; NLog updates its
                // loggers when LogManager.Configuration is assigned below.
                m_Logger = NLog.LogManager.GetLogger(m_LogTargetName);

                if (LogManager.Configuration != null)
                {
                    // The pause happens only when a configuration already exists, and while the
                    // mutex is still held, so other waiting processes are delayed by it too.
                    Thread.Sleep(1000);//give a time to others process the request
                }

                // Apply config           
                LogManager.Configuration = logConfig;
            }
            finally
            {
                // Releasing in finally means an exception during setup does not leave the mutex
                // owned by this thread.
                mutex.ReleaseMutex();
            }
        }
    }

    /// <summary>
    /// Puts a category name in front of each message and forwards it to the shared Log.Instance.
    /// </summary>
    public class LogCategory
    {
        private string m_Prefix;

        public LogCategory(string i_CategoryName)
        {
            // A null or empty name gives no prefix; otherwise "Net" with message "down" is logged
            // as "Net: down".
            if (string.IsNullOrEmpty(i_CategoryName))
                m_Prefix = string.Empty;
            else
                m_Prefix = i_CategoryName + ": ";
        }
        public void Info(string i_Message)
        {
            Log.Instance.Info(m_Prefix + i_Message);
        }
        public void Warning(string i_Message)
        {
            Log.Instance.Warning(m_Prefix + i_Message);
        }
        public void Error(System.Exception i_Exception)
        {
            // The prefix alone becomes the message, so the text reads, for example, "Net: "
            // followed by the exception.
            Log.Instance.Error(i_Exception, m_Prefix);
        }
        public void Error(System.Exception i_Exception, string i_Message)
        {
            Log.Instance.Error(i_Exception, m_Prefix + i_Message);
        }
    }
}
