/*
 * Reports the database connection state, version text and total size in bytes. The nested
 * EConnectionState is written as "Connected" or "Disconnected" by StringEnumConverter, and its
 * numbering starts at 1, so zero names no state.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class DatabaseStateResponse
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EConnectionState
    {
        [EnumMember(Value = "Connected")]
        Connected = 1,

        [EnumMember(Value = "Disconnected")]
        Disconnected = 2,
    }

    [DataMember(Name = "connectionState")]
    public EConnectionState ConnectionState { get; set; }

    /// <summary>
    /// Nullable, as is TotalSizeBytes; the constructor passes null straight through, so readers of
    /// this response must allow for both values being missing.
    /// </summary>
    [DataMember(Name = "databaseVersion")]
    public string? DatabaseVersion { get; set; }
    
    [DataMember(Name = "totalSizeBytes")]
    public long? TotalSizeBytes { get; set; }

    [JsonConstructor]
    public DatabaseStateResponse()
    {
    }

    public DatabaseStateResponse(EConnectionState connectionState, string? databaseVersion, long? totalSizeBytes)
    {
        ConnectionState = connectionState;
        DatabaseVersion = databaseVersion;
        TotalSizeBytes = totalSizeBytes;
    }
}
