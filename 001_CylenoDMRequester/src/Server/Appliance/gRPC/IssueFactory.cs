/*
 * Turns exceptions from gRPC, HTTP and identity calls into Issue objects, and wraps exceptions in
 * issue types whose outcome is a task completed from outside. CreateIssue classifies an exception
 * by its type and unwraps inner exceptions for some HTTP and RPC failures, adding the optional
 * correlation ID to the message. The private wrappers delegate to ExceptionalIssue, whose
 * TaskCompletionSource holds the Solution: Resolve completes it, and Solution() returns the task
 * that waits for it. BreakIssue narrows solutions to Accept or Ignore, and the cancellation and
 * abortion wrappers build on it.
 */
using System.Net.Http;
using System.Net.Security;
using System.Security.Authentication;
using Grpc.Core;
using Cyleno.Backup.Identity.Client;
using Cyleno.Backup.Identity.Common;
using Cyleno.DM.Requester.Issues;
using Cyleno.DM.Requester.Issues.Break;
using Cyleno.DM.Requester.Server.Appliance.gRPC;
using Cyleno.DM.Requester.Server.Issue.Break;
using Cyleno.DM.Requester.Server.Issue.Target;

namespace Cyleno.DM.Requester.Server.Appliance.gRPC;

internal static class IssueFactory
{
    /// <summary>
    /// Returns the private Undefined type, which is itself the Issue and also exposes the exception
    /// through IExceptionalIssue.
    /// </summary>
    public static IExceptionalIssue FromException(Exception ex)
    {
        return new Undefined(ex);
    }

    /// <summary>
    /// Cases that break out of the switch, and exceptions no case matches, end as a server-side
    /// Undefined issue holding the raw exception. The recursion passes the correlation ID down, and
    /// the message then comes from the inner exception. For example, an RpcException wrapping an
    /// HttpRequestException that wraps an AuthenticationException ends in the
    /// AuthenticationException case.
    /// </summary>
    public static Cyleno.DM.Requester.Issue CreateIssue(Channel channel, Exception exception, Guid? correlationId = null)
    {
        switch (exception)
        {
            case HttpRequestException e:
            {
                // Connection errors are split by message text: a message containing
                // "(localhost:80)" yields InvalidTransport, and any other connection error yields
                // Unavailable.
                if (e.HttpRequestError == HttpRequestError.ConnectionError)
                {
                    if (exception.Message.Contains("(localhost:80)"))
                        return new InvalidTransport(_Message());
                    return new Unavailable(_Message());
                }
                // Other HTTP errors are classified by their inner exception. Without one, they
                // fall out of the switch to Undefined.
                if (exception.InnerException is not null)
                    return CreateIssue(channel, exception.InnerException, correlationId);
                break;
            }
            // The order of cases matters: the Unavailable status is tested first, so such an
            // RpcException maps to Unavailable even when it wraps another exception.
            case RpcException { StatusCode: StatusCode.Unavailable }:
                return new Unavailable(_Message());
            case RpcException { InnerException: not null } r:
                return CreateIssue(channel, r.InnerException, correlationId);
            case RpcException { InnerException: null }:
                break;
            case IdentityConnectionException:
                return new Unavailable(_Message());
            case AuthenticationException:
            {
                // Only a validation-callback failure for which the channel recorded the failed
                // certificate yields UntrustedCertificate. The null-forgiving accesses rely on
                // TryGetFailedCertificate filling every output when it returns true.
                if (exception.Message.Contains("RemoteCertificateValidationCallback")
                    && channel.TryGetFailedCertificate(out var alias, out var hash, out var certificate, out var errors))
                    return new UntrustedCertificate("Failed to validate certificate", alias, hash!.Value, certificate!, errors!.Value);
                return new Denied(_Message());
            }
            // Any identity exception not matched by the IdentityConnectionException case above is
            // reported as Denied.
            case IdentityBaseException: return new Denied(_Message());
            // This becomes the server-side Cancellation issue, not the private CancellationIssue
            // that Cancellation() returns.
            case OperationCanceledException: return new global::Cyleno.DM.Requester.Server.Issue.Break.Cancellation(_Message());
        }
        return new global::Cyleno.DM.Requester.Server.Issue.Undefined(exception);

        // Example: for the message "Timeout" with a correlation ID set, the result is "Timeout.
        // Correlation ID: " followed by the ID. Without an ID, the message is unchanged.
        string _Message()
        {
            return correlationId is null
                ? exception.Message
                : $"{exception.Message}. Correlation ID: {correlationId}";
        }
    }
    public static IExceptionalIssue Cancellation(OperationCanceledException ex)
    {
        return new CancellationIssue(ex);
    }

    /// <summary>
    /// Only the message is carried over. The exception and its pending solution are not linked to
    /// the new Abortion.
    /// </summary>
    public static Issues.Break.Abortion Abortion(IExceptionalIssue exceptionalIssue)
    {
        return new global::Cyleno.DM.Requester.Server.Issue.Break.Abortion(exceptionalIssue.Exception.Message);
    }
    
    /// <summary>
    /// Solution() returns a task that completes on the first Resolve call. A second Resolve throws,
    /// because SetResult throws once the task has completed.
    /// </summary>
    private class ExceptionalIssue : Cyleno.DM.Requester.Issue
    {
        #region C-tor

        public ExceptionalIssue(Exception exception)
        {
            Exception = exception;
            _Solution = new();
        }
        
        #endregion
        #region Issue

        public Exception Exception { get; }
        internal override Task<Solution> Solution() { return _Solution.Task; }
        /// <summary>
        /// ToString includes the exception type, the stack trace and inner exceptions, not only
        /// Exception.Message.
        /// </summary>
        public override string Message => Exception.ToString();
        public override Task Resolve(Solution solution)
        {
            _Solution.SetResult(solution);
            return Task.CompletedTask;
        }
        #endregion
        
        #region State

        private readonly TaskCompletionSource<Solution> _Solution;
        #endregion
    }
    
    /// <summary>
    /// Adapts ExceptionalIssue to Issues.Undefined by forwarding message, resolution and solution.
    /// The explicit IExceptionalIssue members expose the object itself and the wrapped exception.
    /// </summary>
    private class Undefined : Issues.Undefined, IExceptionalIssue
    {
        #region C-tor

        public Undefined(Exception exception)
        {
            _Issue = new(exception);
        }
        
        #endregion
        #region Issue
        
        Cyleno.DM.Requester.Issue IExceptionalIssue.Issue => this;
        Exception IExceptionalIssue.Exception => _Issue.Exception;
        public override string Message => _Issue.Message;
        public override Task Resolve(Solution solution) { return _Issue.Resolve(solution); }
        internal override Task<Solution> Solution() { return _Issue.Solution(); }
        
        #endregion

        #region State

        private readonly ExceptionalIssue _Issue;
        
        #endregion
    }

    private class BreakIssue : Issues.Break.Break
    {
        #region C-tor

        public BreakIssue(Exception exception)
        {
            _Issue = new(exception);
        }

        #endregion
        #region Issue

        public Exception Exception => _Issue.Exception;
        public override string Message => _Issue.Message;
        internal override Task<Solution> Solution() { return _Issue.Solution(); }
        public override Task Resolve(Solution solution)
        {
            // Any solution other than Accept or Ignore is replaced by a new Ignore, so the task
            // from Solution() only ever yields one of these two.
            return _Issue.Resolve(solution switch
            {
                Solutions.Accept acceptSolution => acceptSolution,
                Solutions.Ignore ignoreSolution => ignoreSolution,
                _ => Solutions.Ignore.Create()
            });
        }
        public override Task Accept() { return Resolve(Solutions.Accept.Create()); }
        public override Task Ignore() { return Resolve(Solutions.Ignore.Create()); }
        #endregion

        #region State

        private readonly ExceptionalIssue _Issue;
        #endregion
    }
    /// <summary>
    /// Wraps a BreakIssue, so cancellations take only Accept or Ignore solutions. Accept and Ignore
    /// forward to the wrapped issue's own methods.
    /// </summary>
    private class CancellationIssue : Issues.Break.Cancellation, IExceptionalIssue
    {
        #region C-tor

        public CancellationIssue(Exception exception)
        {
            _Issue = new(exception);
        }

        #endregion
        #region Issue

        Cyleno.DM.Requester.Issue IExceptionalIssue.Issue => this;
        Exception IExceptionalIssue.Exception => _Issue.Exception;
        public override string Message => _Issue.Message;
        public override Task Accept() { return _Issue.Accept(); }
        public override Task Ignore() { return _Issue.Ignore(); }
        public override Task Resolve(Solution solution) { return _Issue.Resolve(solution); }
        internal override Task<Solution> Solution() { return _Issue.Solution(); }
        #endregion

        #region State

        private readonly BreakIssue _Issue;
        #endregion
    }

    /// <summary>
    /// Uses the same delegation as CancellationIssue but derives from Issues.Break.Abortion and
    /// does not implement IExceptionalIssue, so the exception is not exposed.
    /// </summary>
    private class AbortionIssue : Issues.Break.Abortion
    {
        #region C-tor

        public AbortionIssue(Exception exception)
        {
            _Issue = new(exception);
        }
        
        #endregion
        #region Issue
        
        public override string Message => _Issue.Message;
        public override Task Accept() { return _Issue.Accept(); }
        public override Task Ignore() { return _Issue.Ignore(); }
        public override Task Resolve(Solution solution) { return _Issue.Resolve(solution); }
        internal override Task<Solution> Solution() { return _Issue.Solution(); }
        
        #endregion
        
        #region State

        private readonly BreakIssue _Issue;
        #endregion
    }
}
