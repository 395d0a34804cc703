/*
 * Sets up one process-wide NLog file logger and wraps it in static write helpers. Init creates the
 * single BaseLog held in _defaultLog and records the target folder. It then runs DoInit, which
 * builds the folder tree, adds a size-archived file target to the NLog configuration under a named
 * mutex, and logs the archive settings. Every path property derives from that one instance, so
 * Init must run before paths, Logger or the Write methods are used. All Write overloads end in
 * WriteInfo, WriteWarn, WriteError or WriteDebug, which prefix the process and thread ids and
 * write under one shared lock.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Utilities;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;

namespace Utilities
{
    public class BaseLog
    {
        public static string DEFAULT_PREFIX = "Log";
        public static string EXTENSION = ".log";
        public static int DEFAULT_NUMBER_OF_ARCHIVE_FILES = 10;
        /// <summary>
        /// NLog replaces {#} with the archive sequence number, so archives of App.log get names of
        /// the form App_N.log.
        /// </summary>
        public static string ARCHIVE_FILES_NAMING_PATTERN_PART = "_{#}";
        /// <summary>
        /// 10485760 is 10 × 1024 × 1024 bytes. It is only the fallback passed when LogFileMaxSize
        /// is read, not a value handed to NLog directly.
        /// </summary>
        public static int DEFAULT_MAX_ARCHIVE_FILE_SIZE_IN_BYTES = 10485760; // 10MB
        public static string LOG_FILES_NUMBER_REG_NAME = "LogFilesNumber";
        public static string LOG_FILES_MAX_SIZE_REG_NAME = "LogFileMaxSize";
        public const string CYLENO_DIR_NAME = "Cyleno";
        /// <summary>
        /// Static, and reassigned by the three-argument Init, so it affects every path property for
        /// the whole process.
        /// </summary>
        public static bool CREATE_CYLENO_DIR = true;
        public const string LOGGER_NAME_PATTERN = "cyleno_logger_bvaction";
        public const string INVALID_OPERATION_MESSAGE = "Run BaseLog.Init() before";

        /// <summary>
        /// Read once when the type is initialized, and written as the first field of each message
        /// by AddThreadInfoToMessage.
        /// </summary>
        private static int _processId = Process.GetCurrentProcess().Id;
        private string _baseDirAbsPath;
        private bool _isDebugEnabled;
        private string _dirToWriteTo = string.Empty;
        private string _fileNamePrefix;
        private static BaseLog _defaultLog = null;
        /// <summary>
        /// Read by the ExceptionHelper constructor. When false, the machine name, IP address and
        /// user are replaced with placeholder text in exception details.
        /// </summary>
        private static bool _logSecureData = true;
        /// <summary>
        /// Serializes the Write helpers within this process only. The named mutex in InitNLog
        /// coordinates processes, and only while the configuration is being set up.
        /// </summary>
        private static volatile object lockObject = new object();
        private NLog.Logger _nLogLogger;

        public static BaseLog DefaultLog
        {
            get
            {
                // Throws before any Init call, which is how the other members enforce the
                // Init-first rule.
                if (_defaultLog == null)
                {
                    throw new InvalidOperationException(INVALID_OPERATION_MESSAGE);
                }
                return _defaultLog;
            }
        }

        public static bool LogSecureData
        {
            get { return _logSecureData; }
            set { _logSecureData = value; }
        }

        /// <summary>
        /// Relative to BaseDirAbsPath. For Init("Actions") with CREATE_CYLENO_DIR true it is
        /// CYLENO_DIR_NAME + separator + "Actions". It reads DefaultLog, not this instance.
        /// </summary>
        public string CylenoProductLogDir
        {
            get
            {
                if (CREATE_CYLENO_DIR)
                {
                    return CYLENO_DIR_NAME + Path.DirectorySeparatorChar + DefaultLog._dirToWriteTo;
                }
                return DefaultLog._dirToWriteTo;
            }
        }

        public static string CylenoDirAbsPath
        {
            get
            {
                if (CREATE_CYLENO_DIR)
                {
                    // With the default base folder this is the common application data folder plus
                    // CYLENO_DIR_NAME. With CREATE_CYLENO_DIR false it is just the base folder.
                    return BaseDirAbsPath + Path.DirectorySeparatorChar + CYLENO_DIR_NAME;
                }
                return BaseDirAbsPath;
            }
        }

        public string LogDirAbsPath
        {
            // Combines the static base folder with DefaultLog's relative folder, so every instance
            // resolves to the same path. For example, base C:\ProgramData and Init("Actions") give
            // C:\ProgramData\<CYLENO_DIR_NAME>\Actions.
            get { return BaseDirAbsPath + Path.DirectorySeparatorChar + CylenoProductLogDir; }
        }

        public static string BaseDirAbsPath
        {
            get
            {
                // If DefaultLog is not exists we dont want to create it because it could have an empty DirectoryRelativeToWrite.
                // In this case "Cyleno" folder will be located in C:\ProgramData and not in needed by us C:\ProgramData\"DirectoryRelativeToWrite".
                // DefaultLog should have already been created with correct DirectoryRelativeToWrite by the moment when BaseDirAbsPath is first used.
                if (_defaultLog == null)
                {
                    // Before Init the value is computed but not cached, so a later Init with an
                    // explicit dirFullAbsPath still takes effect. TrimEnd turns "C:\ProgramData\"
                    // into "C:\ProgramData", so the separator that callers append is not doubled.
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).TrimEnd(Path.DirectorySeparatorChar);
                }
                // Covers the Init overloads that leave _baseDirAbsPath unset, and a null
                // dirFullAbsPath passed to the three-argument Init. The fallback is then cached on
                // the instance.
                if (_defaultLog._baseDirAbsPath == null)
                {
                    _defaultLog._baseDirAbsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).TrimEnd(Path.DirectorySeparatorChar);
                }
                return _defaultLog._baseDirAbsPath;
            }
        }

        public string FileNamePrefix
        {
            get
            {
                // The resolved name is cached in the same field that Prefix sets. InitNLog reads
                // LogFilePath only once, so changing Prefix after Init does not rename the file
                // the NLog target writes to.
                if (string.IsNullOrEmpty(_fileNamePrefix))
                {
                    var assembly = System.Reflection.Assembly.GetEntryAssembly();
                    // use default prefix if prefix is unknown
                    if (assembly == null)
                    {
                        // GetEntryAssembly can be null, for example when the process was started
                        // from unmanaged code. GetCallingAssembly then names the assembly that
                        // called this getter.
                        assembly = System.Reflection.Assembly.GetCallingAssembly();
                    }
                    _fileNamePrefix = ((assembly == null) ? DEFAULT_PREFIX : assembly.GetName().Name);
                    return _fileNamePrefix;
                }
                return _fileNamePrefix;
            }
        }

        public static int LogFilesNumber
        {
            get
            {
                // Read again on every access through WinRegistryHelper, with
                // DEFAULT_NUMBER_OF_ARCHIVE_FILES passed as the fallback argument. InitNLog reads
                // it twice and DoInit once more.
                return WinRegistryHelper.GetIntValueFromRegistry(WinRegistryHelper.CylenoKeyPath, LOG_FILES_NUMBER_REG_NAME, DEFAULT_NUMBER_OF_ARCHIVE_FILES);
            }
        }

        public static int LogFileMaxSize
        {
            get
            {
                // Same pattern for the archive size threshold in bytes, with
                // DEFAULT_MAX_ARCHIVE_FILE_SIZE_IN_BYTES as the fallback.
                return WinRegistryHelper.GetIntValueFromRegistry(WinRegistryHelper.CylenoKeyPath, LOG_FILES_MAX_SIZE_REG_NAME, DEFAULT_MAX_ARCHIVE_FILE_SIZE_IN_BYTES);
            }
        }

        public static void CreateDirectoryTree()
        {
            // When CREATE_CYLENO_DIR is false nothing is created here, and folder creation is left
            // to the file target's CreateDirs setting. Otherwise this needs DefaultLog, so it runs
            // only after Init has stored the instance.
            if (!CREATE_CYLENO_DIR)
            {
                return;
            }
            if (!Directory.Exists(CylenoDirAbsPath))
            {
                Directory.CreateDirectory(CylenoDirAbsPath);
            }
            if (!Directory.Exists(DefaultLog.LogDirAbsPath))
            {
                // Moves a log folder found at the same relative path under the local application
                // data folder. If that source is absent or the move fails for any reason, the
                // catch creates an empty folder instead.
                try
                {
                    // move an existing log folder from the local application data folder, otherwise create a new one
                    Directory.Move(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar + DefaultLog.CylenoProductLogDir, DefaultLog.LogDirAbsPath);
                }
                catch
                {
                    Directory.CreateDirectory(DefaultLog.LogDirAbsPath);
                }
            }
        }

        public string LogFilePath
        {
            // For prefix App this gives <LogDirAbsPath>\App.log.
            get { return LogDirAbsPath + Path.DirectorySeparatorChar + FileNamePrefix + EXTENSION; }
        }

        public string LogArchiveFilePath
        {
            get { return LogDirAbsPath + Path.DirectorySeparatorChar + FileNamePrefix + ARCHIVE_FILES_NAMING_PATTERN_PART + EXTENSION; }
        }

        public NLog.Logger Logger
        {
            get
            {
                if (_nLogLogger == null)
                {
                    new InvalidOperationException(INVALID_OPERATION_MESSAGE);
                }
                return _nLogLogger;
            }
        }

        public static void EnableDebugLogging()
        {
            // Only WriteDebug reads this flag. It starts false, so debug lines are dropped until
            // this is called, even though the NLog rule admits Debug level.
            DefaultLog._isDebugEnabled = true;
        }

        public static void DisableDebugLogging()
        {
            DefaultLog._isDebugEnabled = false;
        }

        /// <summary>
        /// Builds number copies of c; for example ('=', 4) gives "====". Zero or a negative number
        /// gives an empty string.
        /// </summary>
        public static string CreateStringFromChar(char c, int number)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < number; i++)
            {
                stringBuilder.Append(c);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Private, so the only instance is the one Init stores in _defaultLog.
        /// </summary>
        private BaseLog()
        {
        }

        public static void Init(string dirToWriteTo)
        {
            // Only the first Init of any overload takes effect; later calls return without
            // changing folders or configuration. The instance is stored before DoInit because
            // CreateDirectoryTree and InitNLog reach it through DefaultLog.
            if (_defaultLog == null)
            {
                _defaultLog = new BaseLog();
                _defaultLog._dirToWriteTo = dirToWriteTo;
                DoInit();
            }
        }

        public static void Init(string dirToWriteTo, string dirFullAbsPath)
        {
            Init(dirToWriteTo, dirFullAbsPath, true);
        }

        public static void Init(string dirToWriteTo, string dirFullAbsPath, bool createFolderTree)
        {
            if (_defaultLog == null)
            {
                _defaultLog = new BaseLog();
                _defaultLog._baseDirAbsPath = dirFullAbsPath;
                _defaultLog._dirToWriteTo = dirToWriteTo;
                // Sets the static flag for the whole process before any path is computed, so
                // CylenoDirAbsPath and LogDirAbsPath honour it from the start.
                CREATE_CYLENO_DIR = createFolderTree;
                DoInit();
            }
        }

        private static void DoInit()
        {
            // Order matters: folders first, then the NLog target, and only then the Info line,
            // which needs the logger that InitNLog sets.
            CreateDirectoryTree();
            DefaultLog.InitNLog();
            DefaultLog.Logger.Info(string.Format("{0} = {1}, {2} = {3}", LOG_FILES_NUMBER_REG_NAME, LogFilesNumber, LOG_FILES_MAX_SIZE_REG_NAME, LogFileMaxSize));
        }


        public string Prefix { set => _fileNamePrefix = value; get => _fileNamePrefix; }

        private void InitNLog()
        {
            // The named mutex is system-wide, so processes that configure logging at the same time
            // take turns. It is released in finally even if the configuration throws.
            var logMutex = new Mutex(false, "CYLENO_LOG_MUTEX");
            try
            {
                logMutex.WaitOne();
                LoggingConfiguration config;
                // if log config is already configured - leave this settings as they were
                if (LogManager.Configuration != null)
                {
                    config = LogManager.Configuration;
                }
                else
                {
                    config = new LoggingConfiguration();
                }

                var fileTarget = new FileTarget();
                config.AddTarget("file", fileTarget);
                fileTarget.FileName = LogFilePath;
                // Each line reads "dd.MM.yy HH:mm:ss INFO <pid> <thread> <text>", with the ids
                // added by AddThreadInfoToMessage. The backslashes escape the colons inside the
                // layout renderer.
                fileTarget.Layout = "${date:format=dd.MM.yy HH\\:mm\\:ss} ${level:uppercase=true} ${message}";
                fileTarget.ArchiveFileName = LogArchiveFilePath;
                // When the file grows past this many bytes, it is moved to a sequence-numbered
                // name built from LogArchiveFilePath, and at most LogFilesNumber archives are
                // kept.
                fileTarget.ArchiveAboveSize = LogFileMaxSize;
                fileTarget.MaxArchiveFiles = LogFilesNumber;
                fileTarget.ArchiveNumbering = ArchiveNumberingMode.Sequence;
                fileTarget.CleanupFileName = true;
                fileTarget.CreateDirs = true;
                fileTarget.EnableFileDelete = true;
                fileTarget.maxLogFilenames = LogFilesNumber;
                fileTarget.ConcurrentWrites = false;
                // Matches only loggers named LOGGER_NAME_PATTERN, at Debug level and above, so
                // other loggers in the same configuration are not sent to this file.
                var rule = new LoggingRule(LOGGER_NAME_PATTERN, LogLevel.Debug, fileTarget);
                config.LoggingRules.Add(rule);
                // Assigning the configuration makes NLog apply the new target and rule before the
                // logger is fetched.
                LogManager.Configuration = config;
                _nLogLogger = LogManager.GetLogger(LOGGER_NAME_PATTERN);
            }
            finally
            {
                logMutex.ReleaseMutex();
            }
        }

        public static void WriteCharacters(char character, int count)
        {
            try
            {
                // WriteInfo takes the same lock again inside this one. That is allowed because
                // Monitor locks are reentrant on one thread.
                lock (lockObject)
                {
                    WriteInfo(CreateStringFromChar(character, count));
                }
            }
            catch { }
        }

        public static void WriteError(string message)
        {
            try
            {
                // The empty catch swallows every failure, including the InvalidOperationException
                // that DefaultLog throws before Init, so no exception reaches the caller.
                lock (lockObject)
                {
                    DefaultLog.Logger.Error(AddThreadInfoToMessage(message));
                }
            }
            catch { }
        }

        public static void WriteWarn(string message)
        {
            try
            {
                lock (lockObject)
                {
                    DefaultLog.Logger.Warn(AddThreadInfoToMessage(message));
                }
            }
            catch { }
        }

        public static void WriteInfo(string message)
        {
            try
            {
                // If Init has not run, DefaultLog throws here rather than returning null, and the
                // catch below turns that into a silent return.
                if (DefaultLog == null || DefaultLog.Logger == null)
                {
                    return;
                }
                lock (lockObject)
                {
                    DefaultLog.Logger.Info(AddThreadInfoToMessage(message));
                }
            }
            catch { }
        }
				

        public static void WriteDebug(string message)
        {
            // This flag is read outside the try. Unlike the other write helpers, WriteDebug
            // therefore throws InvalidOperationException when called before Init.
            if (DefaultLog._isDebugEnabled)
            {
                try
                {
                    lock (lockObject)
                    {
                        DefaultLog.Logger.Debug(AddThreadInfoToMessage(message));
                    }
                }
                catch { }
            }
        }

        public static void WriteWarn(string prefix, Exception ex)
        {
            WriteWarn(prefix, new ExceptionHelper(ex));
        }

        public static void WriteWarn(Exception ex)
        {
            WriteWarn(new ExceptionHelper(ex));
        }

        public static void WriteWarn(ExceptionHelper eh)
        {
            WriteWarn(string.Empty, eh);
        }

        public static void WriteWarn(string prefix, ExceptionHelper eh)
        {
            WriteWarn(GetExceptionHelperInLine(prefix, eh));
        }

        public static void WriteWarn(string format, params object[] arg)
        {
            // The string is formatted outside any try, so a format string that does not match its
            // arguments throws FormatException to the caller. The other format overloads behave
            // the same way.
            WriteWarn(string.Format(format, arg));
        }
		
        public static void WriteError(string prefix, Exception ex)
        {
            WriteError(prefix, new ExceptionHelper(ex));
        }

        public static void WriteError(Exception ex)
        {
            WriteError(new ExceptionHelper(ex));
        }

        public static void WriteError(ExceptionHelper eh)
        {
            WriteError(string.Empty, eh);
        }

        public static void WriteError(string prefix, ExceptionHelper eh)
        {
            WriteError(GetExceptionHelperInLine(prefix, eh));
        }

        public static void WriteError(string format, params object[] arg)
        {
            WriteError(string.Format(format, arg));
        }

        public static void WriteLog(string prefix, Exception ex)
        {
            WriteLog(prefix, new ExceptionHelper(ex));
        }

        public static void WriteLog(Exception ex)
        {
            WriteLog(new ExceptionHelper(ex));
        }

        public static void WriteLog(ExceptionHelper eh)
        {
            WriteLog(string.Empty, eh);
        }

        public static void WriteLog(string prefix, ExceptionHelper eh)
        {
            // The WriteLog overloads write at Info level and route through WriteInfo.
            WriteInfo(GetExceptionHelperInLine(prefix, eh));
        }

        public static void WriteLog(string format, params object[] arg)
        {
            WriteInfo(string.Format(format, arg));
        }

        public static void WriteLog(string message)
        {
            WriteInfo(message);
        }

        public static void WriteInfo(string prefix, Exception ex)
        {
            WriteInfo(prefix, new ExceptionHelper(ex));
        }

        public static void WriteInfo(Exception ex)
        {
            WriteInfo(new ExceptionHelper(ex));
        }

        public static void WriteInfo(ExceptionHelper eh)
        {
            WriteInfo(string.Empty, eh);
        }

        public static void WriteInfo(string prefix, ExceptionHelper eh)
        {
            WriteInfo(GetExceptionHelperInLine(prefix, eh));
        }

        public static void WriteInfo(string format, params object[] arg)
        {
            WriteInfo(string.Format(format, arg));
        }

        public static void WriteDebug(string format, params object[] arg)
        {
            WriteDebug(string.Format(format, arg));
        }

        public static void WriteDebug(Exception ex)
        {
            WriteDebug(new ExceptionHelper(ex));
        }

        public static void WriteDebug(ExceptionHelper eh)
        {
            WriteDebug(string.Empty, eh);
        }

        public static void WriteDebug(string prefix, ExceptionHelper eh)
        {
            WriteDebug(GetExceptionHelperInLine(prefix, eh));
        }

        public static string AddThreadInfoToMessage(string message)
        {
            // For example, process 4120, thread 7 and "Started" give "4120 7 Started".
            return (string.Format("{0} {1} {2}", _processId, Thread.CurrentThread.ManagedThreadId, message));
        }

        public static string GetExceptionHelperInLine(string prefix, ExceptionHelper eh)
        {
            // The prefix ({3}) and an optional space ({4}) come first. Prefix "Save" gives "Save
            // EXCEPTION: <message>", a newline, then Details; an empty prefix starts with
            // "EXCEPTION:".
            return ((string.Format("{3}{4}EXCEPTION: {0}{1}{2}", eh.Exception.Message, Environment.NewLine, eh.Details, prefix, prefix.Length > 0 ? " " : "")));
        }
    }
}
