#pragma warning disable 1591 // Disable "Missing XML Comment" warning

namespace Cyleno.Reporter.CachingService.Client.RestClient.Gen
{
    using System.Text.Json;
    using System.Text.Json.Serialization;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class SortAndFindQueryModel 
    {
        [Newtonsoft.Json.JsonConstructor]
        public SortAndFindQueryModel(string filter, string groupBy, int? limit, bool? noTotalCount, int? offset, string select, string sort)
        {
            Offset = offset;
            Limit = limit;
            Filter = filter;
            Sort = sort;
            Select = select;
            GroupBy = groupBy;
            NoTotalCount = noTotalCount;
        }
        
        [JsonPropertyName("offset")]
        public int? Offset { get; }
        
        [JsonPropertyName("limit")]
        public int? Limit { get; }
        
        [JsonPropertyName("filter")]
        public string Filter { get; }
        
        [JsonPropertyName("sort")]
        public string Sort { get; }
        
        [JsonPropertyName("select")]
        public string Select { get; }
        
        [JsonPropertyName("groupBy")]
        public string GroupBy { get; }
        
        [JsonPropertyName("noTotalCount")]
        public bool? NoTotalCount { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class DataSetRequestModel 
    {
        [Newtonsoft.Json.JsonConstructor]
        public DataSetRequestModel(System.Guid? nestedResourceId, SortAndFindQueryModel query)
        {
            NestedResourceId = nestedResourceId;
            Query = query;
        }
        
        [JsonPropertyName("nestedResourceId")]
        public System.Guid? NestedResourceId { get; }
        
        [JsonPropertyName("query")]
        public SortAndFindQueryModel Query { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class DataSetResponseModel 
    {
        [Newtonsoft.Json.JsonConstructor]
        public DataSetResponseModel(System.Collections.Generic.IReadOnlyCollection<object> items, int totalCount)
        {
            Items = items;
            TotalCount = totalCount;
        }
        
        [JsonPropertyName("items")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.IReadOnlyCollection<object> Items { get; }
        
        [JsonPropertyName("totalCount")]
        public int TotalCount { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class DatasetRetention 
    {
        [Newtonsoft.Json.JsonConstructor]
        public DatasetRetention(System.Guid datasetUid, System.DateTime retentionTime)
        {
            DatasetUid = datasetUid;
            RetentionTime = retentionTime;
        }
        
        [JsonPropertyName("datasetUid")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid DatasetUid { get; }
        
        [JsonPropertyName("retentionTime")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTime RetentionTime { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class RetentionPolicy 
    {
        [Newtonsoft.Json.JsonConstructor]
        public RetentionPolicy(System.DateTime backupRetentionTime, System.Collections.Generic.IReadOnlyCollection<DatasetRetention> datasetRetentions, System.DateTime defaultRetentionTime)
        {
            DefaultRetentionTime = defaultRetentionTime;
            BackupRetentionTime = backupRetentionTime;
            DatasetRetentions = datasetRetentions;
        }
        
        [JsonPropertyName("defaultRetentionTime")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTime DefaultRetentionTime { get; }
        
        [JsonPropertyName("backupRetentionTime")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTime BackupRetentionTime { get; }
        
        [JsonPropertyName("datasetRetentions")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.IReadOnlyCollection<DatasetRetention> DatasetRetentions { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class ConnectionParams 
    {
        [Newtonsoft.Json.JsonConstructor]
        public ConnectionParams(string database, ConnectionParamsDbAuthType dbAuthType, string password, int port, string server, string userName)
        {
            DbAuthType = dbAuthType;
            Server = server;
            Port = port;
            Database = database;
            UserName = userName;
            Password = password;
        }
        
        [JsonPropertyName("dbAuthType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ConnectionParamsDbAuthType DbAuthType { get; }
        
        [JsonPropertyName("server")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Server { get; }
        
        [JsonPropertyName("port")]
        public int Port { get; }
        
        [JsonPropertyName("database")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Database { get; }
        
        [JsonPropertyName("userName")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string UserName { get; }
        
        [JsonPropertyName("password")]
        public string Password { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class JobSessionDetailsPageResponse 
    {
        [Newtonsoft.Json.JsonConstructor]
        public JobSessionDetailsPageResponse(System.Collections.Generic.IReadOnlyCollection<JobSessionDetails> items, int totalCount)
        {
            Items = items;
            TotalCount = totalCount;
        }
        
        [JsonPropertyName("items")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.IReadOnlyCollection<JobSessionDetails> Items { get; }
        
        [JsonPropertyName("totalCount")]
        public int TotalCount { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class JobSessionDetails 
    {
        [Newtonsoft.Json.JsonConstructor]
        public JobSessionDetails(string details, System.Guid eventId, System.DateTime eventTime, System.Guid jobSessionId, int order, JobSessionDetailsSeverity severity)
        {
            EventId = eventId;
            JobSessionId = jobSessionId;
            Order = order;
            Severity = severity;
            Details = details;
            EventTime = eventTime;
        }
        
        [JsonPropertyName("eventId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid EventId { get; }
        
        [JsonPropertyName("jobSessionId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid JobSessionId { get; }
        
        [JsonPropertyName("order")]
        public int Order { get; }
        
        [JsonPropertyName("severity")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public JobSessionDetailsSeverity Severity { get; }
        
        [JsonPropertyName("details")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Details { get; }
        
        [JsonPropertyName("eventTime")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTime EventTime { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class JobSessionPageResponse 
    {
        [Newtonsoft.Json.JsonConstructor]
        public JobSessionPageResponse(System.Collections.Generic.IReadOnlyCollection<JobSession> items, int totalCount)
        {
            Items = items;
            TotalCount = totalCount;
        }
        
        [JsonPropertyName("items")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.IReadOnlyCollection<JobSession> Items { get; }
        
        [JsonPropertyName("totalCount")]
        public int TotalCount { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class JobSession 
    {
        [Newtonsoft.Json.JsonConstructor]
        public JobSession(System.DateTime? endTime, string jobName, System.Guid jobSessionId, ESessionResult result, System.DateTime? startTime, ESessionStatus status, System.Guid taskSessionId)
        {
            JobSessionId = jobSessionId;
            TaskSessionId = taskSessionId;
            JobName = jobName;
            Status = status;
            Result = result;
            StartTime = startTime;
            EndTime = endTime;
        }
        
        [JsonPropertyName("jobSessionId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid JobSessionId { get; }
        
        [JsonPropertyName("taskSessionId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TaskSessionId { get; }
        
        [JsonPropertyName("jobName")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string JobName { get; }
        
        [JsonPropertyName("status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ESessionStatus Status { get; }
        
        [JsonPropertyName("result")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ESessionResult Result { get; }
        
        [JsonPropertyName("startTime")]
        public System.DateTime? StartTime { get; }
        
        [JsonPropertyName("endTime")]
        public System.DateTime? EndTime { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class TaskSessionPageResponse 
    {
        [Newtonsoft.Json.JsonConstructor]
        public TaskSessionPageResponse(System.Collections.Generic.IReadOnlyCollection<TaskSession> items, int totalCount)
        {
            Items = items;
            TotalCount = totalCount;
        }
        
        [JsonPropertyName("items")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.IReadOnlyCollection<TaskSession> Items { get; }
        
        [JsonPropertyName("totalCount")]
        public int TotalCount { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class TaskSession 
    {
        [Newtonsoft.Json.JsonConstructor]
        public TaskSession(System.DateTime? endTime, string name, ESessionResult result, System.DateTime? startTime, ESessionStatus status, System.Guid taskSessionId, TaskSessionTaskType taskType)
        {
            TaskSessionId = taskSessionId;
            Name = name;
            TaskType = taskType;
            Status = status;
            Result = result;
            StartTime = startTime;
            EndTime = endTime;
        }
        
        [JsonPropertyName("taskSessionId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TaskSessionId { get; }
        
        [JsonPropertyName("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }
        
        [JsonPropertyName("taskType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public TaskSessionTaskType TaskType { get; }
        
        [JsonPropertyName("status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ESessionStatus Status { get; }
        
        [JsonPropertyName("result")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ESessionResult Result { get; }
        
        [JsonPropertyName("startTime")]
        public System.DateTime? StartTime { get; }
        
        [JsonPropertyName("endTime")]
        public System.DateTime? EndTime { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class DatabaseStateResponse 
    {
        [Newtonsoft.Json.JsonConstructor]
        public DatabaseStateResponse(DatabaseStateResponseConnectionState connectionState, string databaseVersion, long? totalSizeBytes)
        {
            ConnectionState = connectionState;
            DatabaseVersion = databaseVersion;
            TotalSizeBytes = totalSizeBytes;
        }
        
        [JsonPropertyName("connectionState")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public DatabaseStateResponseConnectionState ConnectionState { get; }
        
        [JsonPropertyName("databaseVersion")]
        public string DatabaseVersion { get; }
        
        [JsonPropertyName("totalSizeBytes")]
        public long? TotalSizeBytes { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class TestConnectionStringResponse 
    {
        [Newtonsoft.Json.JsonConstructor]
        public TestConnectionStringResponse(string message, TestConnectionStringResponseResult result)
        {
            Result = result;
            Message = message;
        }
        
        [JsonPropertyName("result")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public TestConnectionStringResponseResult Result { get; }
        
        [JsonPropertyName("message")]
        public string Message { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class CreateReportResourceRequest 
    {
        [Newtonsoft.Json.JsonConstructor]
        public CreateReportResourceRequest(System.Collections.Generic.IReadOnlyCollection<ReportDataSetRequest> dataSets, System.Collections.Generic.IReadOnlyCollection<CreateReportNestedResourceRequest> nestedResources, string reportName, System.Guid resourceId, System.Guid sessionId, System.Guid templateId)
        {
            SessionId = sessionId;
            ResourceId = resourceId;
            TemplateId = templateId;
            ReportName = reportName;
            DataSets = dataSets;
            NestedResources = nestedResources;
        }
        
        [JsonPropertyName("sessionId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid SessionId { get; }
        
        [JsonPropertyName("resourceId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid ResourceId { get; }
        
        [JsonPropertyName("templateId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TemplateId { get; }
        
        [JsonPropertyName("reportName")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string ReportName { get; }
        
        [JsonPropertyName("dataSets")]
        public System.Collections.Generic.IReadOnlyCollection<ReportDataSetRequest> DataSets { get; }
        
        [JsonPropertyName("nestedResources")]
        public System.Collections.Generic.IReadOnlyCollection<CreateReportNestedResourceRequest> NestedResources { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class CreateReportNestedResourceRequest 
    {
        [Newtonsoft.Json.JsonConstructor]
        public CreateReportNestedResourceRequest(System.Collections.Generic.IReadOnlyCollection<ReportDataSetRequest> dataSets, System.Guid nestedResourceId, System.Guid resourceId, System.Guid sessionId, System.Guid templateId)
        {
            SessionId = sessionId;
            ResourceId = resourceId;
            TemplateId = templateId;
            NestedResourceId = nestedResourceId;
            DataSets = dataSets;
        }
        
        [JsonPropertyName("sessionId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid SessionId { get; }
        
        [JsonPropertyName("resourceId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid ResourceId { get; }
        
        [JsonPropertyName("templateId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TemplateId { get; }
        
        [JsonPropertyName("nestedResourceId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid NestedResourceId { get; }
        
        [JsonPropertyName("dataSets")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.IReadOnlyCollection<ReportDataSetRequest> DataSets { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class ReportDataSetRequest 
    {
        [Newtonsoft.Json.JsonConstructor]
        public ReportDataSetRequest(string dataSetName, System.Collections.Generic.IReadOnlyCollection<KeyValueItem> parameters)
        {
            DataSetName = dataSetName;
            Parameters = parameters;
        }
        
        [JsonPropertyName("dataSetName")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DataSetName { get; }
        
        [JsonPropertyName("parameters")]
        public System.Collections.Generic.IReadOnlyCollection<KeyValueItem> Parameters { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class AsyncTaskResponse 
    {
        [Newtonsoft.Json.JsonConstructor]
        public AsyncTaskResponse(string error, System.Collections.Generic.IReadOnlyCollection<int> sectionsReady, AsyncTaskStatus status, System.Guid taskId)
        {
            TaskId = taskId;
            Status = status;
            Error = error;
            SectionsReady = sectionsReady;
        }
        
        [JsonPropertyName("taskId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TaskId { get; }
        
        [JsonPropertyName("status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public AsyncTaskStatus Status { get; }
        
        [JsonPropertyName("error")]
        public string Error { get; }
        
        [JsonPropertyName("sectionsReady")]
        public System.Collections.Generic.IReadOnlyCollection<int> SectionsReady { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class ForwardQueryRequest 
    {
        [Newtonsoft.Json.JsonConstructor]
        public ForwardQueryRequest(string dataSetName, System.Guid nestedResourceId, SortAndFindQueryModel query, System.Guid resourceId, System.Guid sessionId)
        {
            SessionId = sessionId;
            ResourceId = resourceId;
            NestedResourceId = nestedResourceId;
            DataSetName = dataSetName;
            Query = query;
        }
        
        [JsonPropertyName("sessionId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid SessionId { get; }
        
        [JsonPropertyName("resourceId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid ResourceId { get; }
        
        [JsonPropertyName("nestedResourceId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid NestedResourceId { get; }
        
        [JsonPropertyName("dataSetName")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DataSetName { get; }
        
        [JsonPropertyName("query")]
        public SortAndFindQueryModel Query { get; }
    }
}
