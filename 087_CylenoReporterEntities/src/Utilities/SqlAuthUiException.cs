/*
 * Exception with a fixed credentials-and-permissions message. It hands that message and the caught
 * exception to the BaseSqlUiException constructor.
 */
namespace Cyleno.Reporter.Entities.Utilities
{

    public class SqlAuthUiException : BaseSqlUiException
    {
        private const string AuthErrorMessage = "Failed to authenticate on the database server. Make sure the specified credentials are correct and the account has all the required permissions.";

        public SqlAuthUiException(Exception ex) : base(AuthErrorMessage, ex)
        {
        }
    }
}
