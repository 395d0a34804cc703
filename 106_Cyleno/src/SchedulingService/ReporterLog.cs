/*
 * Formats task, error and exception details into text blocks and writes them through BaseLog,
 * framing most blocks with lines of '*' or '-'. Methods that read a Task lock it while copying its
 * fields, so the text shows one consistent snapshot. The writing methods pass their own failures
 * to LogInnerCrash, which reports to the event log through ServiceShared and then kills the
 * current process. Several methods return the text they wrote so callers can reuse it.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Text;
using DBCommon;
using DBPrivate;
using Microsoft.Data.SqlClient;
using Cyleno.Reporter.Shared.Exceptions;
using Utilities;
using Task = DBCommon.Task;


namespace SchedulingService
{
    static class ReporterLog
    {
        public const string SQL_PROBLEM_MSG = "Probably there was some problem with your SQL server.";

        public const string LOCKED_DB_MSG = "Database is locked by another service.";

        /// <summary>
        /// Writes the block between two 20-star lines. The user shown is the Windows account the
        /// process runs under.
        /// </summary>
        public static void LogTaskError(int taskID, string taskName, string msg)
        {
            try
            {
                BaseLog.WriteCharacters('*',20);
                BaseLog.WriteLog(string.Format("Task Name: {0}\r" + Environment.NewLine +
                    "Task ID: {1}\r" + Environment.NewLine +
                    "User: {2}\r" + Environment.NewLine +
                    "Status: Error" + Environment.NewLine +
                    "Message: {3}" + Environment.NewLine,
                    taskName, taskID, WindowsIdentity.GetCurrent().Name, msg));
                BaseLog.WriteCharacters('*', 20);
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
        }

        public static void LogTaskError(Task task, string msg)
        {
            try
            {
                BaseLog.WriteCharacters('*', 20);
                string str;
                // The lock keeps name, ID and type from changing between reads while the message
                // is formatted; the write happens after the lock is released.
                lock (task)
                {
                    str = string.Format("Task Name: {0}" + Environment.NewLine +
                        "Task ID: {1}" + Environment.NewLine +
                        "Task Type: {2}" + Environment.NewLine +
                        "User: {3}" + Environment.NewLine +
                        "Status: Error" + Environment.NewLine +
                        "Message: {4}" + Environment.NewLine,
                        task.Name, task.ID, task.TaskType.ToString(), WindowsIdentity.GetCurrent().Name, msg);
                }
                BaseLog.WriteLog(str);
                BaseLog.WriteCharacters('*', 20);
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
        }

        public static void LogError(string msg)
        {
            try
            {
                BaseLog.WriteCharacters('*', 20);
                BaseLog.WriteLog(string.Format("User: {0}" + Environment.NewLine +
                    "Status: Error" + Environment.NewLine +
                    "Message: {1}", WindowsIdentity.GetCurrent().Name, msg));
                BaseLog.WriteCharacters('*', 20);
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
        }

        /// <summary>
        /// Framed by 10-dash lines instead of stars; returns the same text it wrote.
        /// </summary>
        public static string LogAllTaskInfo(Task task, string sReason)
        {
            StringBuilder info = new StringBuilder();
            try
            {
                BaseLog.WriteCharacters('-', 10);
                lock (task)
                {
                    info.AppendLine("Reason: " + sReason);
                    info.AppendLine("Task ID: " + task.ID.ToString());
                    info.AppendLine("Name: " + task.Name);
                    info.AppendLine("Type: " + task.TaskType.ToString());
                }
                BaseLog.WriteLog(info.ToString());
                BaseLog.WriteCharacters('-', 10);
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
            return info.ToString();
        }

        public static string LogTaskMessage(Task task, string msg)
        {
            string ret = string.Empty;
            try
            {
                lock (task)
                {
                    ret = $" Task {task.Name} ID {task.ID}: {msg}" + Environment.NewLine;
                }
                var r = ret.ToLower();
                // The check ignores case and covers the whole line, task name included. For
                // example, "Task Daily ID 4: Failed to retrieve data" goes to WriteWarn; other
                // text goes to WriteLog.
                if (r.Contains("failed to retrieve") || r.Contains("cannot retrieve"))
                {
                    BaseLog.WriteWarn(ret);
                }
                else
                {
                    BaseLog.WriteLog(ret);
                }
                return ret;
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
            return ret;
        }

        public static void LogMessage(string msg)
        {
            // A null message becomes empty, so a bare newline is still written.
            if (msg == null)
                msg = "";

            try
            {
                BaseLog.WriteLog(msg + Environment.NewLine);
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
        }

        public static string LogTaskException(Task task, Exception exc)
        {
            string ret = string.Empty;
            try
            {
                BaseLog.WriteCharacters('*', 30);
                lock (task)
                {
                    ret = string.Format("Task Name: {0}" + Environment.NewLine +
                        "Task ID: {1}" + Environment.NewLine +
                        "Task Type: {2}" + Environment.NewLine +
                        "User: {3}" + Environment.NewLine +
                        "Exception Message: {4}" + Environment.NewLine +
                        "Stack Trace: {5}" + Environment.NewLine,
                        task.Name, task.ID, task.TaskType.ToString(), WindowsIdentity.GetCurrent().Name, exc.Message, exc.StackTrace);
                }
                BaseLog.WriteLog(ret);
                BaseLog.WriteCharacters('*', 30);
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
            return ret;
        }

        /// <summary>
        /// Uses "empty" as the method name in the header line.
        /// </summary>
        public static string LogTaskException(Task task, DataBaseLockedException dbLockExc)
        {
            return LogTaskException(task, dbLockExc, "empty");
        }

        public static string LogTaskException(Task task, DataBaseLockedException dbLockExc, string methodName)
        {
            StringBuilder ret = new StringBuilder();
            try
            {
                // The exception object is logged first. A summary with the method name, database
                // owner and bind ID is then written as a star-framed task error, and that summary
                // is returned.
                BaseLog.WriteLog(dbLockExc);
                ret.AppendLine(methodName + ": DataBaseLockedException catch.");
                ret.AppendLine(dbLockExc.Message);
                ret.AppendLine("Database owner = " + dbLockExc.DatabaseOwnerID);
                ret.AppendLine("Bind ID = " + dbLockExc.BindID);
                LogTaskError(task, ret.ToString());
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
            return ret.ToString();
        }

        public static string LogException(DataBaseLockedException dbLockExc)
        {
            return LogException(dbLockExc, "empty");
        }

        /// <summary>
        /// Same steps as the task overload, but the summary goes through LogError and carries no
        /// task details.
        /// </summary>
        public static string LogException(DataBaseLockedException dbLockExc, string methodName)
        {
            StringBuilder ret = new StringBuilder();
            try
            {
                BaseLog.WriteLog(dbLockExc);
                ret.AppendLine(methodName + ": DataBaseLockedException catch.");
                ret.AppendLine(dbLockExc.Message);
                ret.AppendLine("Database owner = " + dbLockExc.DatabaseOwnerID);
                ret.AppendLine("Bind ID = " + dbLockExc.BindID);
                LogError(ret.ToString());
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
            return ret.ToString();
        }
        
        public static void LogException(Exception exc)
        {
            try
            {
                BaseLog.WriteCharacters('*', 40);
                BaseLog.WriteLog(string.Format("User: {0}" + Environment.NewLine +
                    "Exception Message: {1}" + Environment.NewLine +
                    "Stack Trace: {2}" + Environment.NewLine,
                    WindowsIdentity.GetCurrent().Name, exc.Message, exc.StackTrace));
                BaseLog.WriteCharacters('*', 40);
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
        }

        public static void LogAllExceptionInfo(Exception exc)
        {
            try
            {
                BaseLog.WriteCharacters('*', 40);
                // Hands the whole exception to BaseLog, whereas LogException writes only its
                // message and stack trace.
                BaseLog.WriteLog(exc);
                BaseLog.WriteCharacters('*', 40);
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
        }

        internal static void LogSqlException(SqlException sql_exc)
        {
            try
            {
                BaseLog.WriteCharacters('*', 40);
                StringBuilder fullsqlerr = new StringBuilder();
                fullsqlerr.AppendLine("User: " + WindowsIdentity.GetCurrent().Name);
                // Writes one Begin/End block per SqlError in the collection, then a single stack
                // trace for the whole exception.
                foreach (SqlError error in sql_exc.Errors)
                {
                    fullsqlerr.AppendLine("=== Begin SQL Error ===");
                    fullsqlerr.AppendLine("Message: " + error.Message);
                    fullsqlerr.AppendLine("Line Number: " + error.LineNumber.ToString());
                    fullsqlerr.AppendLine("Source: " + error.Source);
                    fullsqlerr.AppendLine("Procedure: " + error.Procedure);
                    fullsqlerr.AppendLine("Server: " + error.Server);
                    fullsqlerr.AppendLine("=== End SQL Error ===");
                }
                fullsqlerr.AppendLine("Stack Trace: " + sql_exc.StackTrace);
                BaseLog.WriteLog(fullsqlerr.ToString());
                BaseLog.WriteCharacters('*', 40);
            }
            catch (Exception e)
            {
                LogInnerCrash(e);
            }
        }

        /// <summary>
        /// Last-resort handler: writes the message and stack trace to the event log with the
        /// internal-error ID and ignores any failure in doing so. Its finally block kills the
        /// process in every case, so any logging failure ends the service.
        /// </summary>
        private static void LogInnerCrash(Exception exc)
        {
            try
            {
                var exceptionSb = new StringBuilder();
                exceptionSb.AppendLine("Exception.");
                exceptionSb.AppendLine("Message: " + exc.Message);
                exceptionSb.AppendLine();
                exceptionSb.AppendLine("Stack Trace:");
                exceptionSb.AppendLine(exc.StackTrace);

                ServiceShared.WriteToEventLog(exceptionSb.ToString(), EventLogEntryType.Error, ServiceShared.EventLogId_InternalError);
            }
            catch (Exception)
            {
            }
	        finally
	        {
                Process.GetCurrentProcess().Kill();
	        }
        }
    }    
}
