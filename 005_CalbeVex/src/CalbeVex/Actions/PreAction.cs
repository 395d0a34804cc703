/*
 * Adapts the scripting library's ILoggerProxy interface to BaseLog. A true flag sends the message
 * to the error log, and anything else goes to info.
 */
using ScriptUtils;

namespace CalbeVex.Actions
{
    class LogProxy : ILoggerProxy
    {
        public void WriteLog(string m, bool w)
        {
            if (w)
            {
                Utilities.BaseLog.WriteError(m);
            }
            else
            {
                Utilities.BaseLog.WriteInfo(m);
            }
        }
        public void WriteLog(string m)
        {
            WriteLog(m, false);
        }
    }

    class PreAction
    {
    }
}
