/*
 * Holds SQL Server connection settings and turns them into a connection string with
 * SqlConnectionStringBuilder. ToString returns that string, rebuilt on every call from the stored
 * properties.
 */
namespace MelneRio.Agent.Host.Database.SqlServer;

using System.Data.Common;
using Microsoft.Data.SqlClient;

public class SqlServerConnectionString
{
    /// <summary>
    /// Values are stored as given, with no validation. When SqlAuthentication is true, Password
    /// appears in the string that ToString produces.
    /// </summary>
    public SqlServerConnectionString(
        string host,
        string instance,
        string database,
        bool sqlAuthentication,
        string user,
        string password,
        bool multiSubnetFailOver,
        bool multipleActiveResultSets,
        SqlConnectionEncryptOption encrypt,
        bool trustServerCertificate)
    {
        Host = host;
        Instance = instance;
        Database = database;
        SqlAuthentication = sqlAuthentication;
        User = user;
        Password = password;
        MultiSubnetFailOver = multiSubnetFailOver;
        MultipleActiveResultSets = multipleActiveResultSets;
        Encrypt = encrypt;
        TrustServerCertificate = trustServerCertificate;
    }

    public string Host { get; }
    public string Instance { get; }
    public string Database { get; }
    public bool SqlAuthentication { get; }
    public string User { get; }
    public string Password { get; }
    public bool MultiSubnetFailOver { get; }
    public bool MultipleActiveResultSets { get; }
    public SqlConnectionEncryptOption Encrypt { get; }
    public bool TrustServerCertificate { get; }

    public override string ToString()
    {
        return BuildConnectionString();
    }

    private string BuildConnectionString()
    {
        // A named instance is joined to the host with a backslash: Host "db01" and Instance
        // "SQLEXPRESS" give DataSource "db01\SQLEXPRESS", while an empty or null Instance leaves
        // just the host. Integrated security is used whenever SQL authentication is off.
        var sqlConnectionStringBuilder = new SqlConnectionStringBuilder
        {
            DataSource = string.IsNullOrEmpty(Instance)
                ? Host
                : Host + "\\" + Instance,
            InitialCatalog = Database,
            IntegratedSecurity = !SqlAuthentication,
            MultipleActiveResultSets = MultipleActiveResultSets,
            MultiSubnetFailover = MultiSubnetFailOver,
            TrustServerCertificate = TrustServerCertificate,
            Encrypt = Encrypt
        };

        // User and Password are written only for SQL authentication. With integrated security they
        // are ignored and never appear in the result.
        if (SqlAuthentication)
        {
            sqlConnectionStringBuilder.UserID = User;
            sqlConnectionStringBuilder.Password = Password;
        }

        return sqlConnectionStringBuilder.ConnectionString;
    }
}
