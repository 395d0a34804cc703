/*
 * Pairs an optional message with an optional exception and renders both as text. A "Message:" line
 * comes first when the message is non-empty, then one "Exception:" line for the exception and for
 * each inner exception, outermost first.
 */
using System;
using System.Text;

namespace Utilities
{
    public class Error
    {
        Exception m_Exception;
        string m_ErrorMessage;

        public Exception Exception
        {
            get { return m_Exception; }
            set { m_Exception = value; }
        }

        public string ErrorMessage
        {
            get { return m_ErrorMessage; }
            set { m_ErrorMessage = value; }
        }

        public Error(Exception exception, string errorMessage)
        {
            m_Exception = exception;
            m_ErrorMessage = errorMessage;
        }

        public Error(Exception exception) : this(exception, null)
        {
        }

        public Error(string errorMessage) : this(null, errorMessage)
        {
        }

        void LogExcMsg(Exception exc, StringBuilder sbLog)
        {
            if (exc != null)
            {
                sbLog.AppendLine(string.Concat("Exception: ", exc.Message));
                // Recursing down InnerException until null means a chain of three exceptions gives
                // three lines.
                LogExcMsg(exc.InnerException, sbLog);
            }
        }

        public override string ToString()
        {
            StringBuilder sbLog = new StringBuilder();
            // A null or empty message adds no line; with both parts null, ToString returns an
            // empty string.
            if (!string.IsNullOrEmpty(m_ErrorMessage))
            {
                sbLog.AppendLine(string.Concat("Message: ", m_ErrorMessage));
            }

            LogExcMsg(m_Exception, sbLog);

            return sbLog.ToString();
        }
    }
}
