/*
 * Pairs an Issue with an Exception that may be null when none applies.
 */
using Cyleno.DM.Requester;


namespace Cyleno.DM.Requester.Server.Appliance.gRPC;

    internal interface IExceptionalIssue
    {
        Exception? Exception { get; }
        global::Cyleno.DM.Requester.Issue Issue { get; }
    }
