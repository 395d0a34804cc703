using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using MelneRio.DataProvider.Api;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace MelneRio.DataProvider.HyperV
{
   /// <summary>
   /// The Hyper-V provider's process-wide log, as the other providers keep theirs: a file under the common
   /// application data folder (Cyleno\product\Logs\Monitor\DataProvider_HyperV.log), rolled over at 10 MB with ten
   /// archives, written through this component's own NLog logger.
   /// </summary>
   internal class Log : IBaseLogger
   {
      private const string LoggerName = "cyleno_logger_hyperv";
      private const string FileName = "DataProvider_HyperV";
      private readonly object m_LockObj = new object();
      private NLog.Logger m_Logger;

      public static Log Instance { get; } = new Log();

      private Log()
      {
         initLogger();
         lock (m_LockObj)
         {
            m_Logger.Info("----------------- New session ---------------");
            m_Logger.Info("Started on " + Environment.MachineName);
            m_Logger.Info($"WinVer={Environment.OSVersion}");
            m_Logger.Info($"Version={(Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly())?.GetName().Version}");
         }
      }

      /// <summary>
      /// Does nothing itself: calling it creates the instance, and with it the logger.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
      public void Start()
      {
      }

      public void Info(string i_Message) => write(LogLevel.Info, i_Message);

      public void Warning(string i_Message) => write(LogLevel.Warn, i_Message);

      public void Error(string i_Message) => write(LogLevel.Error, i_Message);

      public void Error(Exception i_Exception) => Error(i_Exception, string.Empty);

      public void Error(Exception i_Exception, string i_Message)
      {
         // Logging an error never throws on the error path.
         try
         {
            lock (m_LockObj)
               m_Logger.Error(i_Exception, i_Message);
         }
         catch
         {
         }
      }

      private void write(LogLevel i_Level, string i_Message)
      {
         lock (m_LockObj)
            m_Logger.Log(i_Level, i_Message);
      }

      private static string getLogFolder()
      {
         string product = "Cyleno ONE";
         try
         {
            var asm = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            product = FileVersionInfo.GetVersionInfo(asm.Location).ProductName ?? product;
         }
         catch
         {
         }
         return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Cyleno", product, "Logs", "Monitor");
      }

      private void initLogger()
      {
         // The NLog configuration is shared with the other components of the process (and named mutex holders).
         using var configMutex = new Mutex(false, "CYLENO_LOG_MUTEX");
         configMutex.WaitOne();
         try
         {
            var cfg = LogManager.Configuration ?? new LoggingConfiguration();
            string folder = getLogFolder();
            var target = new FileTarget
            {
               FileName = Path.Combine(folder, FileName + ".log"),
               ArchiveFileName = Path.Combine(folder, FileName + "_{#}.log"),
               Layout = "${date:format=dd.MM.yy HH\\:mm\\:ss} ${threadid}:'${threadname}' ${level:uppercase=true} ${message} ${exception:format=tostring}",
               ArchiveAboveSize = 10 * 1024 * 1024,
               MaxArchiveFiles = 10,
            };
            cfg.AddTarget("file_hyperv", target);
            cfg.LoggingRules.Add(new LoggingRule(LoggerName, LogLevel.Debug, target));
            m_Logger = LogManager.GetLogger(LoggerName);
            LogManager.Configuration = cfg;
         }
         finally
         {
            configMutex.ReleaseMutex();
         }
      }
   }
}
