/*
 * Read-only connection details: the identity host name, its port and IP addresses, plus a separate
 * DisPort.
 */
using Google.Protobuf.Collections;

namespace Cyleno.DM.Requester.Viscera;

internal interface IDisConnectionInfo
{
    string IdentityHostName { get; }
    int IdentityPort { get; }
    int DisPort { get; }

    RepeatedField<string> IdentityIpAddresses { get; }
}
