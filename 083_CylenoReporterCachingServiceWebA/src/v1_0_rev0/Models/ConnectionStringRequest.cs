using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Connection string request.
/// </summary>
[DataContract]
public class ConnectionStringRequest
{
  #region .ctor

  /// <summary>
  /// Constructor.
  /// </summary>
  [JsonConstructor]
  public ConnectionStringRequest()
  {
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="connectionString">Database connection params.</param>
  /// <param name="ignoreDbContentCheck">Flag to notify the service about condition of DB content.</param>
  public ConnectionStringRequest(ConnectionParams connectionString, bool? ignoreDbContentCheck)
  {
    // Values are stored without checks. ConnectionStringRequestValidator requires both values to
    // be present.
    ConnectionString = connectionString;
    IgnoreDbContentCheck = ignoreDbContentCheck;
  }

  #endregion

  #region properties

  /// <summary>
  /// Database connection params.
  /// </summary>
  [DataMember(Name = "connectionString")]
  public ConnectionParams ConnectionString
  {
    get;
    set;
  } = null!;

  /// <summary>
  /// Flag to notify the service about condition of DB content.
  /// </summary>
  [DataMember(Name = "ignoreDbContentCheck")]
  public bool? IgnoreDbContentCheck
  {
    // This is nullable so that a missing flag can be told apart from false. The validator rejects
    // null.
    get;
    set;
  }

  #endregion
}
