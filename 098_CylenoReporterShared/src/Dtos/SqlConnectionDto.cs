/*
 * Settable holder for a connection string, an integrated-security flag, and a username and
 * password.
 */
namespace Cyleno.Reporter.Shared.Dtos
{
    public class SqlConnectionDto
    {
        public bool IntegratedSecurity { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string ConnectionString { get; set; }
    }
}
