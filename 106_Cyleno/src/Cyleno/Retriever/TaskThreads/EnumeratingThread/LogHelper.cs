/*
 * Routes logging for the enumerating thread. Plain and severity messages go through two delegates
 * supplied by the caller, while task-scoped messages and exceptions go to ReporterLog for the one
 * Task given at construction. Host, user and port values are written only when secure-data logging
 * is on; otherwise fixed placeholder words take their place.
 */
using System;
using DataSets;
using DBCommon;
using Utilities;
using Cyleno.Retriever.Utils;

namespace Cyleno.Retriever.TaskThreads.EnumeratingThread
{
    class LogHelper
    {
        public delegate void LogMessageMethod(string msg);
        public delegate void LogMessageSeverityMethod(string msg, Severity severity);

        /// <summary>
        /// These are stored without checks, and each logging method calls them directly.
        /// </summary>
        LogMessageMethod _LogMessage;
        LogMessageSeverityMethod _LogMessageSeverity;
        Task m_task;

        public LogHelper(LogMessageMethod logMethod, LogMessageSeverityMethod logSeverityMethod, Task task)
        {
            _LogMessage = logMethod;
            _LogMessageSeverity = logSeverityMethod;
            m_task = task;
        }

        /// <summary>
        /// Secure-data logging is chosen by the caller here, not read from BaseLog. For example,
        /// false gives: Connecting to "host" with user "user"...
        /// </summary>
        public void LogConnecting(EvteToContainer cont, bool logSecureData)
        {
            _LogMessage("Connecting to \"" + (logSecureData ? cont.HostCreds.Host : "host") + "\" with user \"" + (logSecureData ? cont.HostCreds.User : "user") + "\"...");
        }

        public void LogConnected(EvteToContainer cont)
        {
            // When secure-data logging is off, the text becomes "Host.  connected."
            _LogMessage((BaseLog.LogSecureData ? cont.HostCreds.Host : "Host. ") + " connected.");
        }

        private void LogCreds(System.Text.StringBuilder log, Credentials creds)
        {
            log.AppendLine("Host name: " + (BaseLog.LogSecureData ? creds.Host : "host"));
            log.AppendLine("Port: " + (BaseLog.LogSecureData ? creds.Port.ToString() : "port"));
        }

        /// <summary>
        /// Builds one multi-line block and writes it as a single task message. Proxy host and port
        /// appear only for a Manual proxy.
        /// </summary>
        public void LogContainer(EvteToContainer cont)
        {
            System.Text.StringBuilder log = new System.Text.StringBuilder();

            log.AppendLine("Container id " + cont.ID.ToString() + ":");

            log.AppendLine("Host information:");
            LogCreds(log, cont.HostCreds);

            log.AppendLine("Proxy type: " + cont.ProxyType.ToString());
            if (cont.ProxyType == ProxyType.Manual)
            {
                log.AppendLine("Proxy information:");
                LogCreds(log, cont.ProxyCreds);
            }

            log.AppendLine("Root object: " + cont.RootObjectName);

            ReporterLog.LogTaskMessage(m_task, log.ToString());
        }

        /// <summary>
        /// Returns whatever ReporterLog returns for the message.
        /// </summary>
        public string LogTaskMessage(String msg)
        {
            return ReporterLog.LogTaskMessage(m_task, msg);
        }

        public string LogTaskException(Exception exc)
        {
            return ReporterLog.LogTaskException(m_task, exc);
        }

        public void LogMessage(String msg)
        {
            _LogMessage(msg);
        }

        public void LogMessage(String msg, Severity severity)
        {
            _LogMessageSeverity(msg, severity);
        }
    }
}
