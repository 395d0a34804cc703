/*
 * Settings for a database connection: authentication type, server, database, user name, password
 * and port, all settable.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public class DatabaseConnectionInfo
    {
        public EDbAuthType CredentialsType { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
    }
}
