/*
 * Lets callers send log messages to a reporter, with or without an explicit severity.
 */
namespace Cyleno.Retriever.TaskThreads
{
    public interface IReporterLogProvider
    {
        void LogMessage(string msg);

        void LogMessage(string msg, DBCommon.Severity severity);
    }
}
