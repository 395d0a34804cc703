/*
 * A protobuf contract carrying database connection settings: server, database name, an optional
 * login and password beside SqlAuthEnabled, and failover, encryption and certificate-trust
 * switches.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using ProtoBuf;

[ProtoContract]
public class DatabaseConfigDto
{
    [ProtoMember(1)]
    public string Server { get; set; }

    [ProtoMember(2)]
    public string DatabaseName { get; set; }

    [ProtoMember(3)]
    public bool SqlAuthEnabled { get; set; }

    [ProtoMember(4)]
    public string Login { get; set; }

    [ProtoMember(5)]
    public string Password { get; set; }

    [ProtoMember(6)]
    public bool MultiSubnetFailoverEnabled { get; set; }

    /// <summary>
    /// Encryption mode travels as a plain int, so whoever reads it gives the number its meaning.
    /// </summary>
    [ProtoMember(7)]
    public int ConnectionEncryptionMode { get; set; }

    [ProtoMember(8)]
    public bool TrustServerCertificate { get; set; }
}
