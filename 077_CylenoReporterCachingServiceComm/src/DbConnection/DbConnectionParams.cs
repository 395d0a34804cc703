using System.Text.Json.Serialization;

namespace Cyleno.Reporter.CachingService.Common.Models.DbConnection
{
    /// <summary>
    /// Server, Database and UserName are required, so object initializers must set them; Password
    /// may stay null.
    /// </summary>
    public class DbConnectionParams
    {
        /// <summary>
        /// When not set, this holds the default value of EDbAuthType.
        /// </summary>
        public EDbAuthType DbAuthType { get; set; }

        /// <summary>
        /// Server name (ip or dns name)
        /// </summary>
        public required string Server { get; set; }

        /// <summary>
        /// Port number that SQL Server is listening to
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// DB name.
        /// </summary>
        public required string Database { get; set; }

        /// <summary>
        /// Login name, used both for authorization and impersonation.
        /// </summary>
        public required string UserName { get; set; }

        /// <summary>
        /// Login password for authorization
        /// </summary>
        public string? Password { get; set; }
    }
}
