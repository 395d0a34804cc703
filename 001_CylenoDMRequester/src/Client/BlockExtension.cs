/*
 * Turns a logic-layer issue into the matching client-side Block, pairing it with the request it
 * belongs to and carrying over the issue's message text. The mapping is a nested type switch:
 * first on the issue family (Undefined, Break, Message, Target, Consistency, Report), then on the
 * concrete kind, with Target split again into access problems and failures. Kinds with extra data
 * pass it through: an untrusted certificate keeps hostname, port, certificate and errors, a
 * management failure keeps its error code, and a report keeps the target it used. Any issue type
 * not listed throws SwitchExpressionException holding the unmatched value.
 */
using System.Runtime.CompilerServices;

namespace Cyleno.DM.Requester.Client
{
    using Interaction;
    using Logic = Interaction.Messages.Logic.Issue;

    internal static class BlockExtension
    {
        /// <summary>
        /// Called as issue.ToBlock(request); the result is typed only as Block, so callers
        /// pattern-match to recover the specific issue class.
        /// </summary>
        internal static Block ToBlock(this Logic.Issue issue, IRequest Request)
        {
            // Each inner switch recasts issue to the family it just matched, so an unlisted
            // subclass, for example a fifth kind of Break, throws from that inner default arm
            // rather than reaching the outer one.
            return issue switch
            {
                Logic.Undefined => new Issue.Undefined(Request, issue.Message),

                Logic.Break.Break => ((Logic.Break.Break)issue) switch
                {
                    Logic.Break.Cancellation => new Issue.Break.Cancellation(Request, issue.Message),
                    Logic.Break.Termination => new Issue.Break.Termination(Request, issue.Message),
                    Logic.Break.Abortion => new Issue.Break.Abortion(Request, issue.Message),
                    Logic.Break.UntrustedResponse => new Issue.Break.UntrustedResponse(Request, issue.Message),
                    _ => throw new SwitchExpressionException((Logic.Break.Break)issue)
                },

                Logic.Message.Message => ((Logic.Message.Message)issue) switch
                {
                    Logic.Message.Unsupported => new Issue.Message.Unsupported(Request, issue.Message),
                    Logic.Message.NotFound.Class => new Issue.Message.ClassNotFound(Request, issue.Message),
                    Logic.Message.NotFound.Instance => new Issue.Message.InstanceNotFound(Request, issue.Message),
                    Logic.Message.NotFound.Method => new Issue.Message.MethodNotFound(Request, issue.Message),
                    _ => throw new SwitchExpressionException((Logic.Message.Message)issue)
                },

                Logic.Target.Target => ((Logic.Target.Target)issue) switch
                {
                    Logic.Target.Unsupported => new Issue.Target.Unsupported(Request, issue.Message),
                    Logic.Target.Access => ((Logic.Target.Access)issue) switch
                    {
                        Logic.Target.Unavailable => new Issue.Target.Unavailable(Request, issue.Message),
                        Logic.Target.Denied => new Issue.Target.Denied(Request, issue.Message),
                        Logic.Target.UntrustedCertificate ex => new Issue.Target.UntrustedCertificate(Request, issue.Message, ex.Hostname, ex.Port, ex.Certificate, ex.Errors),
                        Logic.Target.InvalidTransport => new Issue.Target.InvalidTransport(Request, issue.Message),
                        _ => throw new SwitchExpressionException((Logic.Target.Access)issue)
                    },
                    Logic.Target.Failure => ((Logic.Target.Failure)issue) switch
                    {
                        Logic.Target.Management manag => new Issue.Target.Management(Request, issue.Message, manag.ErrorCode),
                        Logic.Target.Discontinuance => new Issue.Target.Discontinuance(Request, issue.Message),
                        _ => throw new SwitchExpressionException((Logic.Target.Failure)issue)
                    },
                    _ => throw new SwitchExpressionException((Logic.Target.Target)issue)
                },

                Logic.Consistency.Consistency => ((Logic.Consistency.Consistency)issue) switch
                {
                    Logic.Consistency.ResponseLoss => new Issue.Consistency.ResponseLoss(Request, issue.Message),
                    Logic.Consistency.RequestLoss => new Issue.Consistency.RequestLoss(Request, issue.Message),
                    _ => throw new SwitchExpressionException((Logic.Consistency.Consistency)issue),
                },


                Logic.Report report => new Issue.Report(report.UsedTarget, Request, report.Message),
                _ => throw new SwitchExpressionException(issue),
            };
        }
    }
}
