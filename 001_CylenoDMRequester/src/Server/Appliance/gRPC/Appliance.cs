/*
 * Builds a gRPC appliance with a single connection target, picked by protocol. One target hands
 * out a connection whose channels carry a token from the target's settings. The other works with
 * its consumer while creating a channel. Create and CreateLegacy choose the protocol, and the
 * constructor passes the target sequence from Load to the base appliance. A target's Connect is an
 * async stream that yields issues for the consumer to answer and, on success, one Connection. Each
 * Connection turns a query into a Response that gets its channels from the factory it holds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using Cyleno.DM.Requester.Issues.Target;
using Cyleno.DM.Requester.Server.Issue.Break;
using Cyleno.DM.Requester.Server.Issue.Target;
using Cyleno.DM.Requester.Target;
using Cyleno.DM.Requester.Viscera.Diagnostics;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

using TargetNode = Cyleno.DM.Requester.Target.Target;

namespace Cyleno.DM.Requester.Server.Appliance.gRPC;


class Appliance
    : global::Cyleno.DM.Requester.Server.Appliance.Appliance
{
    /// <summary>
    /// Selects which Protected.Target Load builds; its name is also what Name returns and what the
    /// load log shows.
    /// </summary>
    enum Protocol
    {
        DataIntegrationService,

        Transitional
    }



    /// <summary>
    /// Appears only in the load-time log message; Name reports the protocol instead.
    /// </summary>
    const String _Name = "VBR.gRPC";
    static readonly String _LoggerName = "Requester.Appliance";



    readonly Protocol _Protocol;
    readonly ILogger  _Logger;



    /// <summary>
    /// As an iterator, this builds the target only when the sequence is enumerated, and it yields
    /// exactly one. The switch has no default arm, so a Protocol value other than the two constants
    /// throws SwitchExpressionException; the private constructor is only called with those
    /// constants.
    /// </summary>
    static IEnumerable<Protected.Target>
    Load(Protocol protocol, IRequester requester, ILoggerFactory? factory)
    {
        Protected.Target target = protocol switch
        {
            Protocol.DataIntegrationService => new Target.DataIntegrationService(requester, factory),

            Protocol.Transitional => new Target.Transitional(requester, factory)
        };
        yield return target;
    }

    Appliance(IRequester requester, Protocol protocol, ILoggerFactory? factory = null)
        : base(requester, new Protected.Targets(Load(protocol, requester, factory)))
    {
        // The scope is disposed when the constructor exits, after _Protocol and _Logger below are
        // assigned, so its logging callback sees both set; the stopwatch starts after the base
        // constructor call, so that call is not timed.
        using var total = Stopwatch.StartNew().MeasureScope
        (
            span => _Logger.LogInformation
            (
                "Appliance '{Name}\\{Protocol}' has been loaded in {Milliseconds} ms",
                 _Name, _Protocol, span.TotalMilliseconds
            )
        );

        _Protocol = protocol;

        // Without a factory the appliance logs to NullLogger, so later logging calls need no null
        // check.
        _Logger = factory?.CreateLogger(_LoggerName) ?? NullLogger.Instance;
    }



    public static global::Cyleno.DM.Requester.Server.Appliance.Appliance
    Create(IRequester requester, ILoggerFactory? factory = null)
    {
        return new Appliance(requester, Protocol.DataIntegrationService, factory);
    }

    public static global::Cyleno.DM.Requester.Server.Appliance.Appliance
    CreateLegacy(IRequester requester, ILoggerFactory? factory = null)
    {
        return new Appliance(requester, Protocol.Transitional, factory);
    }



    /// <summary>
    /// Yields "DataIntegrationService" or "Transitional", not _Name.
    /// </summary>
    public override String Name => _Protocol.ToString();




    class Connection
        : global::Cyleno.DM.Requester.Server.Appliance.Connection
    {
        readonly IChannelFactory _ChannelFactory;



        public Connection(IRequester requester, IChannelFactory channelFactory)
            : base(requester)
        {
            _ChannelFactory = channelFactory;
        }



        /// <summary>
        /// Builds the Response synchronously and wraps it in a completed task; the connection keeps
        /// no per-query state, so each call gets its own Response over the same channel factory.
        /// </summary>
        public override Task<global::Cyleno.DM.Requester.Server.Response>
        Send(MessagePart query, CancellationToken cancellation)
        {
            var response = new Response(_ChannelFactory, query.Request, cancellation);
            return Task.FromResult<global::Cyleno.DM.Requester.Server.Response>(response);
        }

        /// <summary>
        /// The connection holds only the factory reference, so there is nothing to release.
        /// </summary>
        public override ValueTask
        DisposeAsync()
        {
            return ValueTask.CompletedTask;
        }
    }


    static class Target
    {
        public class Transitional
            : Protected.Target
        {
            public Transitional(IRequester requester, ILoggerFactory factory)
                : base("Transitional", requester, factory)
            {
                using var _ = Stopwatch.StartNew().MeasureScope
                (
                    span => _Logger.LogInformation
                    (
                        "Target '{Name}' has been created in {Milliseconds} ms", Name, span.TotalMilliseconds
                    )
                );
            }

            public Transitional(IRequester requester, ILogger logger)
                : base("Transitional", requester, logger)
            {
                using var _ = Stopwatch.StartNew().MeasureScope
                (
                    span => _Logger.LogInformation
                    (
                        "Target '{Name}' has been created in {Milliseconds} ms", Name, span.TotalMilliseconds
                    )
                );
            }



            /// <summary>
            /// Yields exactly one Connection and raises no issues; each call makes a new
            /// LegacyChannelFactory for the given target.
            /// </summary>
            public override async IAsyncEnumerable<Object>
            Connect(TargetNode target, Boolean control, [EnumeratorCancellation] CancellationToken cancellation)
            {
                var channelFactory = new LegacyChannelFactory(target, _Logger);
                yield return await Task.FromResult(new Connection(_Requester, channelFactory));
            }




            class LegacyChannel
                : Channel
            {
                public String Token { get; set; }



                public LegacyChannel(TargetNode target, ILogger logger, String token)
                    : base(target, logger)
                {
                    Token = token;
                }




                /// <summary>
                /// A new Metadata is built on each read, so a change to Token shows up in the next
                /// read's headers.
                /// </summary>
                [Obsolete]
                public override Grpc.Core.Metadata
                Headers
                {
                    get
                    {
                        var headers = new Grpc.Core.Metadata();
                        headers.Add("authorization", Token);

                        return headers;
                    }
                }
            }


            class LegacyChannelFactory
                : IChannelFactory
            {
                TargetNode _Target;
                ILogger    _Logger;



                public LegacyChannelFactory(TargetNode Target, ILogger Logger)
                {
                    _Target = Target;
                    _Logger = Logger;
                }

                public Task<Channel>
                GetChannel(CancellationToken cancellation)
                {
                    // The token is read on every call, so each channel carries the value currently
                    // in the target's settings.
                    var token    = _Target["Authorization"]["Transitional"]["Token"].Get<String>();
                    var channel  = new LegacyChannel(_Target, _Logger, token);
                    return Task.FromResult<Channel>(channel);
                }

                public Channel
                GetRawChannel()
                {
                    // Any call throws; this factory hands out channels only through GetChannel.
                    throw new NotSupportedException();
                }
            }
        }


        public class DataIntegrationService
            : Protected.Target
        {
            public DataIntegrationService(IRequester requester, ILoggerFactory factory)
                : base("DataIntegrationService", requester, factory)
            {
                using var total = Stopwatch.StartNew().MeasureScope
                (
                    span => _Logger.LogInformation
                    (
                        "Target '{Name}' has been created in {Milliseconds} ms", Name, span.TotalMilliseconds
                    )
                );
            }

            public DataIntegrationService(IRequester requester, ILogger logger)
                : base("DataIntegrationService", requester, logger)
            {
                using var total = Stopwatch.StartNew().MeasureScope
                (
                    span => _Logger.LogInformation
                    (
                        "Target '{Name}' has been created in {Milliseconds} ms", Name, span.TotalMilliseconds
                    )
                );
            }


            /// <summary>
            /// Retries until it yields a Connection, the consumer aborts, or the stream stops on a
            /// failure because control is false. Each yielded issue expects the consumer to set its
            /// solution, which is awaited right after the yield.
            /// </summary>
            public override async IAsyncEnumerable<Object>
            Connect(TargetNode target, Boolean control, [EnumeratorCancellation] CancellationToken cancellation)
            {
                ChannelFactory channelFactory = new(target, _Logger);

                // beg: connect
                while(true)
                {
                    // Both are reset on each outer pass, so a retry starts with no channel and no
                    // issue.
                    Channel?                               channel = null;
                    global::Cyleno.DM.Requester.Issue?      issue   = null;

                    while(true)
                    {
                        issue = null;

                        try
                        {
                            // A failure arrives as an exception; the catch passes it with the
                            // factory's raw channel to IssueFactory to get an issue.
                            channel ??= await channelFactory.GetChannel(cancellation);
                        }
                        catch(Exception exception)
                        {
                            issue = IssueFactory.CreateIssue(channelFactory.GetRawChannel(), exception);
                            _Logger.LogWarning(exception, "Issue of type {IssueType} has arisen because of exception", issue.GetType().Name);
                        }

                        // Only an untrusted certificate is handled inside this loop; success (a
                        // null issue) and every other issue leave it.
                        if(issue is not Issues.Target.UntrustedCertificate untrustedCertificate)
                            break;

                        yield return issue;

                        if((await untrustedCertificate.Solution()) is Solutions.Accept)
                        {
                            // After Accept the certificate is stored as trusted and the inner loop
                            // calls GetChannel again; channel is still null, so ??= reaches the
                            // factory.
                            Channel.ResetFailedCertificate(target);
                            Channel.AddTrustedCertificate
                            (
                                untrustedCertificate.Hostname,
                                untrustedCertificate.Port,
                                untrustedCertificate.Certificate
                            );

                            continue;
                        }

                        // Any other answer turns the certificate issue into an Abortion carrying
                        // its message, which the code below treats like any other issue.
                        issue = new Abortion(untrustedCertificate.Message);
                        break;
                    }

                    // Without control the stream ends on any failure without yielding the issue or
                    // an Abortion.
                    if(issue is not null && !control)
                        yield break;

                    if(channel is not null)
                    {
                        // Success is final: the stream ends after this single Connection.
                        yield return new Connection(_Requester, channelFactory);

                        yield break;
                    }
                    else if(issue is not null)
                    {
                        yield return issue;

                        // Denied and Unavailable retry at once unless aborted; only other issues
                        // wait a minute before the next attempt.
                        if(issue is Issues.Target.Denied)
                        {
                            var solution = await issue.Solution();
                            if(solution is Solutions.Abort)
                            {
                                yield return new Abortion();

                                yield break;
                            }
                        }
                        else if(issue is Issues.Target.Unavailable)
                        {
                            var solution = await issue.Solution();
                            if(solution is Solutions.Abort)
                            {
                                yield return new Abortion();

                                yield break;
                            }
                        }
                        else
                        {
                            var solution = await issue.Solution();
                            if(solution is Solutions.Abort)
                            {
                                yield return new Abortion();

                                yield break;
                            }
                            else
                            {
                                // If cancellation is requested, Task.Delay throws instead of
                                // waiting, and the exception ends the stream.
                                await Task.Delay(TimeSpan.FromMinutes(1), cancellation);
                            }
                        }
                    }
                }
                // end: connect
            }
        }
    }
}
