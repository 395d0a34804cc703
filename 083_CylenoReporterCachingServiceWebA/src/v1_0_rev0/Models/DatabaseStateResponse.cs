using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Database state response.
/// </summary>
[DataContract]
public class DatabaseStateResponse
{
  /// <summary>
  /// Connection state.
  /// </summary>
  [JsonConverter(typeof(StringEnumConverter))]
  public enum EConnectionState
  {
    /// <summary>
    /// Database is connected.
    /// </summary>
    [EnumMember(Value = "Connected")]
    Connected = 1,

    /// <summary>
    /// Database is disconnected.
    /// </summary>
    [EnumMember(Value = "Disconnected")]
    Disconnected = 2,
  }

  #region .ctor

  /// <summary>
  /// The deserializer uses this parameterless constructor and then fills the properties from their
  /// data member names.
  /// </summary>
  [JsonConstructor]
  public DatabaseStateResponse()
  {
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="connectionState">Connection state.</param>
  /// <param name="databaseVersion">Database version.</param>
  /// <param name="totalSizeBytes">Database total size in bytes.</param>
  public DatabaseStateResponse(
    EConnectionState? connectionState,
    string databaseVersion,
    long? totalSizeBytes)
  {
    // No checks happen here. DatabaseStateResponseValidator checks only ConnectionState.
    ConnectionState = connectionState;
    DatabaseVersion = databaseVersion;
    TotalSizeBytes = totalSizeBytes;
  }

  #endregion

  #region properties

  /// <summary>
  /// Connection State.
  /// </summary>
  [DataMember(Name = "connectionState")]
  public EConnectionState? ConnectionState
  {
    // This is serialized by its EnumMember name, for example "Connected", rather than its number,
    // because of StringEnumConverter.
    get;
    set;
  }

  /// <summary>
  /// Database Version.
  /// </summary>
  [DataMember(Name = "databaseVersion")]
  public string DatabaseVersion
  {
    // The null-forgiving initializer does not guarantee a value, and no validator rule checks this
    // property.
    get;
    set;
  } = null!;

  /// <summary>
  /// Database total size in bytes.
  /// </summary>
  [DataMember(Name = "totalSizeBytes")]
  public long? TotalSizeBytes
  {
    // Null means the size is unknown. No rule checks for null or a negative value.
    get;
    set;
  }

  #endregion
}
