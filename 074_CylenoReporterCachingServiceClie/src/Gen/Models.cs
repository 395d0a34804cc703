#pragma warning disable 1591 // Disable "Missing XML Comment" warning

// Models of the caching service's REST API (083's v1_0_rev0 models) that the generated client reads and
// sends beside those in Client.cs; enum texts are the ones the service writes.
namespace Cyleno.Reporter.CachingService.Client.RestClient.Gen
{
    using System.Runtime.Serialization;
    using System.Text.Json.Serialization;

    internal class GetAboutResponse
    {
        /// <summary>
        /// System.Text.Json builds these immutable models through their only public constructor. It
        /// binds each parameter to the property of the same name, ignoring case, so renaming a
        /// parameter leaves that property at its default.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public GetAboutResponse(System.DateTime dateTime, System.Guid id)
        {
            DateTime = dateTime;
            Id = id;
        }

        [JsonPropertyName("dateTime")]
        public System.DateTime DateTime { get; }

        [JsonPropertyName("id")]
        public System.Guid Id { get; }
    }

    internal class DataSetInfoResponseModel
    {
        [Newtonsoft.Json.JsonConstructor]
        public DataSetInfoResponseModel(System.Collections.Generic.IReadOnlyCollection<DataSetInfoModel> items)
        {
            Items = items;
        }

        [JsonPropertyName("items")]
        public System.Collections.Generic.IReadOnlyCollection<DataSetInfoModel> Items { get; }
    }

    internal class DataSetInfoModel
    {
        [Newtonsoft.Json.JsonConstructor]
        public DataSetInfoModel(ECollectingState collectingState, System.DateTime endTime, string failInfo, System.Guid id, System.DateTime startTime)
        {
            Id = id;
            StartTime = startTime;
            EndTime = endTime;
            CollectingState = collectingState;
            FailInfo = failInfo;
        }

        [JsonPropertyName("id")]
        public System.Guid Id { get; }

        [JsonPropertyName("startTime")]
        public System.DateTime StartTime { get; }

        [JsonPropertyName("endTime")]
        public System.DateTime EndTime { get; }

        /// <summary>
        /// This converter makes collectingState travel as the member name instead of its number.
        /// </summary>
        [JsonPropertyName("collectingState")]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ECollectingState CollectingState { get; }

        [JsonPropertyName("failInfo")]
        public string FailInfo { get; }
    }

    internal class ForwardQueryResponse
    {
        [Newtonsoft.Json.JsonConstructor]
        public ForwardQueryResponse(System.Guid queryId)
        {
            QueryId = queryId;
        }

        [JsonPropertyName("queryId")]
        public System.Guid QueryId { get; }
    }

    internal class StartCleanupRequest
    {
        [Newtonsoft.Json.JsonConstructor]
        public StartCleanupRequest(RetentionPolicy retentionPolicy)
        {
            RetentionPolicy = retentionPolicy;
        }

        [JsonPropertyName("retentionPolicy")]
        public RetentionPolicy RetentionPolicy { get; }
    }

    internal class ConnectionStringRequest
    {
        [Newtonsoft.Json.JsonConstructor]
        public ConnectionStringRequest(ConnectionParams connectionString, bool? ignoreDbContentCheck)
        {
            ConnectionString = connectionString;
            IgnoreDbContentCheck = ignoreDbContentCheck;
        }

        [JsonPropertyName("connectionString")]
        public ConnectionParams ConnectionString { get; }

        /// <summary>
        /// With the client's options a null is written as an explicit JSON null, not left out.
        /// </summary>
        [JsonPropertyName("ignoreDbContentCheck")]
        public bool? IgnoreDbContentCheck { get; }
    }

    internal class KeyValueItem
    {
        [Newtonsoft.Json.JsonConstructor]
        public KeyValueItem(string key, string value)
        {
            Key = key;
            Value = value;
        }

        [JsonPropertyName("key")]
        public string Key { get; }

        [JsonPropertyName("value")]
        public string Value { get; }
    }

    /// <summary>
    /// The explicit numbers are what System.Text.Json reads and writes when no string converter
    /// applies. The EnumMember texts are the service's spellings, so keep both as they are.
    /// </summary>
    internal enum ConnectionParamsDbAuthType
    {
        [EnumMember(Value = @"Native")]
        Native = 0,

        [EnumMember(Value = @"Windows")]
        Windows = 1,
    }

    internal enum JobSessionDetailsSeverity
    {
        [EnumMember(Value = @"Information")]
        Information = 0,

        [EnumMember(Value = @"Warning")]
        Warning = 1,

        [EnumMember(Value = @"Error")]
        Error = 2,
    }

    /// <summary>
    /// The session texts are lower case, unlike the Pascal-case texts of the enums above. Each must
    /// match how the service writes it.
    /// </summary>
    internal enum ESessionStatus
    {
        [EnumMember(Value = @"pending")]
        Pending = 0,

        [EnumMember(Value = @"running")]
        Running = 1,

        [EnumMember(Value = @"finished")]
        Finished = 2,
    }

    internal enum ESessionResult
    {
        [EnumMember(Value = @"none")]
        None = 0,

        [EnumMember(Value = @"success")]
        Success = 1,

        [EnumMember(Value = @"warning")]
        Warning = 2,

        [EnumMember(Value = @"failed")]
        Failed = 3,

        [EnumMember(Value = @"canceled")]
        Canceled = 4,
    }

    internal enum TaskSessionTaskType
    {
        [EnumMember(Value = @"InfrastructureCollection")]
        InfrastructureCollection = 0,

        [EnumMember(Value = @"ReportDataCollection")]
        ReportDataCollection = 1,

        [EnumMember(Value = @"DataSetPreparation")]
        DataSetPreparation = 2,
    }

    internal enum DatabaseStateResponseConnectionState
    {
        [EnumMember(Value = @"Connected")]
        Connected = 0,

        [EnumMember(Value = @"Disconnected")]
        Disconnected = 1,
    }

    internal enum TestConnectionStringResponseResult
    {
        [EnumMember(Value = @"Ok")]
        Ok = 0,

        [EnumMember(Value = @"Warning")]
        Warning = 1,

        [EnumMember(Value = @"Fail")]
        Fail = 2,
    }

    /// <summary>
    /// Unlike ESessionStatus there is no running value. A task stays pending until it reaches one
    /// of the three final states.
    /// </summary>
    internal enum AsyncTaskStatus
    {
        [EnumMember(Value = @"pending")]
        Pending = 0,

        [EnumMember(Value = @"success")]
        Success = 1,

        [EnumMember(Value = @"failed")]
        Failed = 2,

        [EnumMember(Value = @"canceled")]
        Canceled = 3,
    }
}
