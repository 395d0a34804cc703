namespace Cyleno.DM.Requester.Server.Appliance.gRPC;

/// <summary>
/// The reply of a call made on a data-service object: Unit.cs names the "result" field of a call
/// reply after ReturnValue, so handlers find the return value under one name.
/// </summary>
internal interface ISubjectRequestDM
{
    object? ReturnValue { get; }
}
