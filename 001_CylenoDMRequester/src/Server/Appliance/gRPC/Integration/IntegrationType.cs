/*
 * The kinds of integration, with Unknown as the zero default value.
 */
namespace Cyleno.DM.Requester.Server.Appliance.gRPC.Integration
{
    internal enum IntegrationType
    {
        Unknown,
        CylenoBS,
        CylenoEM
    }
}
