/*
 * Immutable result of a connection test: an outcome value and a message, both set once in the
 * constructor.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public class DatabaseConnectionTestResult
    {
        public TestConnectionResult Result { get; }
        public string Message { get; }

        public DatabaseConnectionTestResult(TestConnectionResult result, string message)
        {
            Result = result;
            Message = message;
        }
    }
}
