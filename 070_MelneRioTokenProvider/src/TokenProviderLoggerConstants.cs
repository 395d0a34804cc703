/*
 * Holds the logger identifier passed to LogProvider.GetLogger, as TokenSqlAdapter does.
 */
namespace MelneRio.TokenProvider
{
    public static class TokenProviderLoggerConstants
    {
        public const string LoggerId = "TokenProvider";
    }
}
