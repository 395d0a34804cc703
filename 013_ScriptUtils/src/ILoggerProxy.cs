/*
 * Declares logging through two WriteLog overloads, one with an extra flag.
 */
namespace ScriptUtils;
public interface ILoggerProxy
{
    void WriteLog(string m, bool w);
    void WriteLog(string m);
}
