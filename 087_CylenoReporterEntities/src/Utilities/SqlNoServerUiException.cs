/*
 * Exception with a fixed database-unreachable message. It passes that message and the caught
 * exception to the BaseSqlUiException constructor.
 */
namespace Cyleno.Reporter.Entities.Utilities
{
    using Microsoft.Data.SqlClient;

    public class SqlNoServerUiException : BaseSqlUiException
    {
        private const string NoServerMessage = "Failed to connect to the database. Make sure the database is up, running, and accessible.";

        public SqlNoServerUiException(System.Exception ex) : base(NoServerMessage, ex)
        {
        }
    }
}
