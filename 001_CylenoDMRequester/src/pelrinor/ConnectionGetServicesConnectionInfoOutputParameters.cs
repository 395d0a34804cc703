using Cyleno.DM.Requester.Viscera;

namespace pelrinor;

/// <summary>
/// The answer of ConnectionDataCollect.GetServicesConnectionInfo is the connection info that
/// Server/Appliance/gRPC/Channel.cs reads to find the identity service.
/// </summary>
public sealed partial class ConnectionGetServicesConnectionInfoOutputParameters : IDisConnectionInfo
{
}
