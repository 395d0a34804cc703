/*
 * Describes one collection server record keyed by both Id and InfrastructureId, with credentials
 * tag, address, port, version and state. A typed StateEnum property mirrors its value into the
 * State string field whenever it is assigned.
 */
using System;
using Collector.ExtPlatform.ComModels;

namespace Collector.ExtPlatform.Models;

public class ExpServer : Record
{
    public const string CollectionName = "CollectionServers";
    public ExpServer() : base(ClassInfo)
    {
    }

    public static readonly Guid ClassId = Guid.Parse("2013F779-107F-4EA6-9992-75A2FCB5D8AC");
    private static readonly Lazy<ClassInfo> LazyClassInfo =
        new(() => new ClassInfo(ClassId, "ExpServer", typeof(ExpServer)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    [RecordField]
    [RecordKey]
    public string Id { get;  set; }
    [RecordField]
    [RecordKey]
    public string InfrastructureId { get;  set; }
    [RecordField]
    public string CredentialsTag { get;  set; }
    [RecordField]
    public string Description { get;  set; }
    [RecordField]
    public string IpOrDnsName { get;  set; }
    [RecordField]
    public int Port { get;  set; }
    [RecordField]
    public string Version { get; set; }
    [RecordField]
    public string State { get; set; }
    /// <summary>
    /// This property is not a record field itself. Setting it stores the enum and writes
    /// value.ToString() into State, so State holds the member's name. Assigning State directly
    /// leaves this property unchanged.
    /// </summary>
    public ServerStateEnum StateEnum { 
        get {
            return _stateEnum;
        }
        set {
            _stateEnum = value;
            State = value.ToString();
        }
    }

    [RecordField]
    public string StateDescription { get; set; }

    private ServerStateEnum _stateEnum;
}
