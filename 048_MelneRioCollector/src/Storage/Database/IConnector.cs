using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.Storage.Database
{
  /// <summary>
  /// Defines connector interface to provide T-SQL connector creator/disposer
  /// </summary>
  /// <typeparam name="CTX">T-SQL database connector</typeparam>
  internal interface IConnector<CTX> where CTX : DbContext
  {
    /// <summary>
    /// Connects to database using connector factory
    /// </summary>
    /// <param name="connection">Database connection string</param>
    /// <returns>Database connector instance</returns>
    CTX Connect(string connection);

    /// <summary>
    /// Connects to database using connector factory
    /// </summary>
    /// <param name="connection">Database connection string</param>
    /// <param name="commandTimeout">Command execution timeout</param>
    /// <returns>Database connector instance</returns>
    CTX Connect(string connection, int commandTimeout);
  }
}
