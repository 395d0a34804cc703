/*
 * Provides one process-wide logger for this provider, built on NLog. The first use of Instance
 * works out a log folder under the common application data directory from the entry assembly's
 * product name. It then adds a file target with size-based archiving and a rule to the NLog
 * configuration, and writes a session header. All writes go through m_LockObj. Failures inside
 * NLog reach callers of the string methods, but Error with an exception swallows them.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using MelneRio.DataProvider.Api;
using System.Threading;
using System.Security.Cryptography;
using NLog.Config;
using NLog.Targets;
using NLog.Layouts;
using NLog;

namespace MelneRio.DataProvider.vCloud
{
   class Log : IBaseLogger
   {
      private NLog.Logger m_Logger;
      private string m_LogTargetName = "cyleno_logger_vcloud";
      /// <summary>
      /// Archive threshold of 10 MiB: 10 × 1024 × 1024 = 10,485,760 bytes.
      /// </summary>
      private int m_LogMaxSize = 10*1024*1024;
      private int m_LogFilesMaxNumber = 10;
      private string m_LogFileName = "DataProvider_vCloud";
      private string m_AbsPath = String.Empty;
      private string m_CompanyName = "Cyleno";
      private string m_ProductName = "Cyleno ONE";
      private object m_LockObj = new object();


      /// <summary>
      /// Built once per process on first access to Log, which runs the folder lookup, the
      /// configuration and the header.
      /// </summary>
      public static Log Instance { get; } = new Log();

      private Log()
      {
         initPath();
         initLogger();
         writeLogHeader();
      }

      /// <summary>
      /// Has no body; calling it through Instance is a way to make the singleton build and write
      /// its header early.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
      public void Start()
      {
      }

      #region IBaseLogger
      public void Info(string i_Message)
      {
         writeMessage(LogLevel.Info, i_Message);
      }
      public void Warning(string i_Message)
      {
         writeMessage(LogLevel.Warn, i_Message);
      }

      public void Error(string i_Message)
      {
         writeMessage(LogLevel.Error, i_Message);
      }

      public void Error(Exception i_Exception)
      {
         Error(i_Exception, String.Empty);
      }

      public void Error(Exception i_Exception, string i_Message)
      {
         // Failures inside NLog are caught and dropped here, so logging an exception never throws
         // into the caller's own error handling.
         try
         {
            lock (m_LockObj)
            {
               m_Logger.Error(i_Exception, i_Message);
            }
         }
         catch
         {

         }
      }

      private void writeMessage(LogLevel i_Level, string i_Message)
      {
         lock (m_LockObj)
         {
            m_Logger.Log(i_Level, i_Message);
         }
      }

      #endregion

      #region Private methods

      private string getLogPath()
      {
         return getAbsPath() + Path.DirectorySeparatorChar + m_LogFileName + ".log";
      }

      private string getLogArchivePath()
      {
         // NLog replaces {#} with the archive number, giving names such as
         // DataProvider_vCloud_0.log and DataProvider_vCloud_1.log.
         return getAbsPath() + Path.DirectorySeparatorChar + m_LogFileName + "_{#}.log";
      }

      private string getAbsPath()
      {
         // Falls back to the process working directory when no folder has been set.
         if (String.IsNullOrEmpty(m_AbsPath))
         {
            return Environment.CurrentDirectory;
         }
         else
         {
            return m_AbsPath;
         }
      }

      private void initPath()
      {
         //get the proper product name if run from the same assembly
         try
         {
            // Prefers the entry assembly and falls back to the calling assembly. Any failure, or
            // an empty product name, keeps the default product name.
            Assembly asm = Assembly.GetEntryAssembly();
            if (asm == null)
               asm = Assembly.GetCallingAssembly();
            if (asm != null)
            {
               FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(asm.Location);
               if (!String.IsNullOrEmpty(fvi.ProductName))
                  m_ProductName = fvi.ProductName;
            }
         }
         catch
         { }

         m_AbsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), m_CompanyName, m_ProductName, "Logs", "Monitor");
      }

      private void writeLogHeader()
      {
         lock (m_LockObj)
         {
            try
            {
               m_Logger.Info("----------------- New session ---------------");
               m_Logger.Info("Started on " + Environment.MachineName);
               m_Logger.Info($"WinVer={Environment.OSVersion}");
               m_Logger.Info("UserDomainName=" + Environment.UserDomainName);
               m_Logger.Info("Username=" + Environment.UserName);

               Assembly asm = Assembly.GetEntryAssembly();
               if (asm == null)
                  asm = Assembly.GetCallingAssembly();
               if (asm != null)
               {
                  m_Logger.Info($"Version={asm.GetName().Version}");
               }
            }
            catch
            { }
         }
      }

      private void initLogger()
      {
         // A named system mutex serializes this setup across threads and across processes that use
         // the same name. The finally block releases it even if setup throws.
         Mutex configMutex = new Mutex(false, "CYLENO_LOG_MUTEX");
         try
         {
            configMutex.WaitOne();
            LoggingConfiguration cfg = null;
            // cannot create new config in multithreaded environment
            // nlog will freeze
            if (NLog.LogManager.Configuration != null)
            {
               cfg = NLog.LogManager.Configuration;
            }
            else
            {
               cfg = new LoggingConfiguration();
            }
            FileTarget target = new FileTarget();
            cfg.AddTarget("file", target);

            target.FileName = getLogPath();
            target.Layout = "${date:format=dd.MM.yy HH\\:mm\\:ss} ${threadid}:'${threadname}' ${level:uppercase=true} ${message} ${exception:format=tostring}";
            target.ArchiveFileName = getLogArchivePath();
            target.ArchiveAboveSize = m_LogMaxSize;
            target.MaxArchiveFiles = m_LogFilesMaxNumber;
            target.ArchiveNumbering = ArchiveNumberingMode.Rolling;
            target.ConcurrentWrites = false;

            // Logs Debug and above, but only for the logger named m_LogTargetName, so other
            // loggers in an existing configuration do not write to this file.
            LoggingRule rule = new LoggingRule("*", LogLevel.Debug, target);
            rule.LoggerNamePattern = m_LogTargetName;
            cfg.LoggingRules.Add(rule);
            m_Logger = NLog.LogManager.GetLogger(m_LogTargetName);
            if (NLog.LogManager.Configuration != null)
            {
               System.Threading.Thread.Sleep(1000);
            }
            // Assigning the configuration back makes NLog apply the added target and rule.
            NLog.LogManager.Configuration = cfg;
         }
         finally
         {
            configMutex.ReleaseMutex();
         }
      }

      #endregion

   }
}
