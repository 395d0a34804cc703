/*
 * Connects the Management appliance to WMI through System.Management. The appliance hands its base
 * a Targets collection wrapping one Target, and that Target's Connect builds a ManagementScope for
 * the requested target, yielding either a Connection or a series of issues. Connection failures
 * become Denied, Unavailable or Undefined issues only when control is set, and each issue's
 * Solution decides between retrying and yielding an Abortion. For two known namespaces, a required
 * class is queried before the scope counts as connected. MessageExtension builds forward-only
 * searchers with a five-second timeout over a given scope.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

using Cyleno.DM.Requester.Viscera.Diagnostics;

using Cyleno.DM.Requester.Solutions;

namespace Cyleno.DM.Requester.Server.Appliance.Management
{
    /// <summary>
    /// The one Target is built inside the base constructor call, from the same requester and
    /// factory, so it exists before this constructor's body runs.
    /// </summary>
    internal class Appliance : global::Cyleno.DM.Requester.Server.Appliance.Appliance
    {
        private static readonly String _LoggerName = "Requester.Appliance";

        /// <summary>
        /// Shared by Name and by the Target's base constructor, so the appliance and its target
        /// report the same name.
        /// </summary>
        private const String _Name = "Management";
        
        private readonly ILogger _Logger;
        
        /// <summary>
        /// factory may be omitted; a null factory leads to NullLogger below instead of a failure.
        /// </summary>
        public Appliance(IRequester requester, ILoggerFactory factory = default) : base(requester, new Protected.Targets(new Instance<Protected.Target>(new Target(requester, factory))))
        {
            // The timing scope is disposed when the constructor ends, after _Logger is assigned
            // below, so the logging callback sees a logger and the full elapsed time.
            using var s = System.Diagnostics.Stopwatch.StartNew().MeasureScope(span => 
            { 
                _Logger.LogInformation("Appliance '{Name}' has been loaded in {Milliseconds} ms", _Name, span.Milliseconds); 
            }); 
            _Logger = factory?.CreateLogger(_LoggerName) ?? NullLogger.Instance;
        }

        public override string Name => _Name;

        /// <summary>
        /// The appliance's only target: it opens a WMI scope for a requester target and wraps it in
        /// a Connection.
        /// </summary>
        private class Target : Protected.Target
        {
            /// <summary>
            /// Used both to build the exception raised when the class probe fails and to match that
            /// exception's message prefix in the catch filters, so both uses must stay identical.
            /// </summary>
            private const String _KeyObjectMissing = "Key object missing";

            public Target(IRequester requester, ILoggerFactory factory) : base(_Name, requester, factory)
            {
                using var s = System.Diagnostics.Stopwatch.StartNew().MeasureScope(span =>
                {
                    _Logger.LogInformation("Target '{Name}' has been created in {Milliseconds} ms", Name, span.Milliseconds);
                });
            }

            /// <summary>
            /// Same as the factory overload except that a ready logger goes to the base
            /// constructor.
            /// </summary>
            public Target(IRequester requester, ILogger logger) : base(_Name, requester, logger)
            {
                using var s = System.Diagnostics.Stopwatch.StartNew().MeasureScope(span =>
                {
                    _Logger.LogInformation("Target '{Name}' has been created in {Milliseconds} ms", Name, span.Milliseconds);
                });
            }

            /// <summary>
            /// Yields at most one Connection and stops after it; otherwise yields issues for as
            /// long as their solutions ask for retries. With control false, every exception reaches
            /// the last catch, which ends the enumeration without yielding anything.
            /// </summary>
            public override async IAsyncEnumerable<Object> Connect(Cyleno.DM.Requester.Target.Target target, Boolean control, [EnumeratorCancellation] CancellationToken cancellation)
            {
                // Stays null on every failed attempt, because it is only assigned when the local
                // Connect returns.
                ManagementScope? scope = default;
                while (true)
                {
                    Cyleno.DM.Requester.Issue? issue = null;
                    // Filters run in order: access denied and UnauthorizedAccessException give
                    // Denied; an invalid namespace, or a Failed status whose message starts with
                    // _KeyObjectMissing, gives Unavailable; anything else gives Undefined.
                    try { scope = await Connect(target, cancellation); }
                    catch (ManagementException ex) when (control && ex.ErrorCode == ManagementStatus.AccessDenied) { issue = new global::Cyleno.DM.Requester.Server.Issue.Target.Denied(ex.Message); }
                    catch (ManagementException op) when (control && op.ErrorCode == ManagementStatus.InvalidNamespace) { issue = new global::Cyleno.DM.Requester.Server.Issue.Target.Unavailable(op.Message); }
                    catch (ManagementException km) when (control && km.ErrorCode == ManagementStatus.Failed && km.Message.StartsWith(_KeyObjectMissing, StringComparison.InvariantCulture)) { issue = new global::Cyleno.DM.Requester.Server.Issue.Target.Unavailable(km.Message); }
                    catch (UnauthorizedAccessException an) when (control) { issue = new global::Cyleno.DM.Requester.Server.Issue.Target.Denied(an.Message); }
                    catch (Exception e) { if (control) issue = new global::Cyleno.DM.Requester.Server.Issue.Undefined(e); else break; }
                    // Success: the scope moves into a Connection, and the loop ends so no further
                    // attempt is made.
                    if (scope is not null)
                    {
                        yield return new Connection(_Requester, scope);
                        break;
                    }
                    if (issue is not null)
                    {
                        yield return issue;
                        // For Denied and Unavailable, any solution other than Abort loops straight
                        // back into a new attempt with no delay.
                        if (issue is Issues.Target.Denied)
                        {
                            if (await issue.Solution() is Abort)
                            {
                                yield return new global::Cyleno.DM.Requester.Server.Issue.Break.Abortion();
                                break;
                            }
                        }
                        else if (issue is Issues.Target.Unavailable)
                        {
                            if (await issue.Solution() is Abort)
                            {
                                yield return new global::Cyleno.DM.Requester.Server.Issue.Break.Abortion();
                                break;
                            }
                        }
                        else
                        {
                            // For other issues a non-Abort solution waits one minute before
                            // retrying; cancelling the token during the wait throws out of the
                            // enumeration.
                            if (await issue.Solution() is Abort)
                                yield return new global::Cyleno.DM.Requester.Server.Issue.Break.Abortion();
                            else
                                await Task.Delay(TimeSpan.FromMinutes(1), cancellation);
                        }
                    }
                }

                // Builds and connects the scope, then probes it; any exception propagates to the
                // catch filters above.
                static async Task<ManagementScope> Connect(Cyleno.DM.Requester.Target.Target target, CancellationToken cancellation)
                {
                    if (target.IsManagement(out var management))
                    {
                        // The authorization is fetched before the path is built, because the
                        // credentials depend on whether its user is the current user.
                        var authorization = management.GetAuthorization();
                        // When IsRemote is true the path is \\host\namespace, e.g. host srv01 and
                        // namespace root\cimv2 give \\srv01\root\cimv2; explicit username and
                        // password are set only if the user is not the current one. All three
                        // option sets use Impersonate with PacketPrivacy and leave privileges
                        // disabled.
                        var scope = management.IsRemote(out var host, static host => 
                        {
                            try
                            {
                                // The lambda decides whether host means this machine: "." counts
                                // directly.
                                if (host == ".") return true;

                                // Any resolved address that is loopback, or equal to one of the
                                // local host's own addresses, counts as this machine.
                                var remote = System.Net.Dns.GetHostAddresses(host);
                                foreach (var r in remote)
                                {
                                    if (System.Net.IPAddress.IsLoopback(r)) return true;
                                    var local = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
                                    foreach (var l in local)
                                    {
                                        if (r.Equals(l)) return true;
                                    }
                                }
                            }
                            catch { }
                            // Reached when no address matches or when a DNS lookup throws, since
                            // the empty catch swallows resolution errors.
                            return false;
                        })
                                ? new ManagementScope(new ManagementPath(@"\\" + host + @"\" + management.GetNamespace()), ReferenceEquals(authorization.User, Authorization.User.Current) ? new()
                                {
                                    Impersonation = ImpersonationLevel.Impersonate,
                                    Authentication = AuthenticationLevel.PacketPrivacy,
                                    EnablePrivileges = false
                                } : new()
                                {
                                    Username = authorization.User.Name,
                                    Password = authorization.User.Password,
                                    Impersonation = ImpersonationLevel.Impersonate,
                                    Authentication = AuthenticationLevel.PacketPrivacy,
                                    EnablePrivileges = false
                                })
                                : new ManagementScope(new ManagementPath(management.GetNamespace()), new()
                                {
                                    Impersonation = ImpersonationLevel.Impersonate,
                                    Authentication = AuthenticationLevel.PacketPrivacy,
                                    EnablePrivileges = false
                                });
                        // Throws ManagementException on failure, such as access denied or an
                        // invalid namespace, which the caller's filters classify.
                        scope.Connect();
                        // Only these two namespaces get a probe query for a class that must exist;
                        // any other namespace is returned right after connecting.
                        var instance = management.GetNamespace() switch
                        {
                            @"root\CylenoBS" => "BackupServer",
                            @"root\CylenoEM" => "EnterpriseManagerServer",
                            _ => default(String)
                        };
                        if (instance is not null)
                        {
                            try
                            {
                                // Forward-only, non-rewindable enumeration in blocks of 10; the
                                // rows are only walked, never read.
                                var returnImmediately = true;
                                var rewindable = false;
                                var blockSize = 10;

                                using var searcher = new ManagementObjectSearcher
                                {
                                    Scope = scope,
                                    Query = new ObjectQuery(@"SELECT * FROM " + instance),
                                    Options = new EnumerationOptions
                                    {
                                        ReturnImmediately = returnImmediately,
                                        Rewindable = rewindable,
                                        BlockSize = blockSize,
                                    }
                                };
                                using var rows = searcher.Get();
                                // Enumerating forces the query to run, so a missing class surfaces
                                // here; each row is released as soon as it is reached.
                                foreach (var row in rows)
                                {
                                    Cyleno.DM.Requester.Interaction.Specific.Management.Enhancer.SafeDispose(row);
                                }
                            }
                            catch (Exception e)
                            {
                                // Any probe failure is rethrown with a message that begins with
                                // _KeyObjectMissing and names the class, which the caller's filter
                                // looks for.
                                throw new ManagementException(_KeyObjectMissing + " (" + instance + ")", e);
                            }
                        }

                        return scope;
                    }

                    // Reached only for targets that are not management targets.
                    throw new ArgumentException("shouldn't happen");
                }
            }

            /// <summary>
            /// Holds the connected scope for the lifetime of the connection.
            /// </summary>
            private class Connection(IRequester requester, ManagementScope scope) : global::Cyleno.DM.Requester.Server.Appliance.Connection(requester)
            {
                private readonly ManagementScope _Scope = scope;

                /// <summary>
                /// Completes synchronously: it wraps query.Request in a Response for the requester
                /// without touching _Scope.
                /// </summary>
                public override Task<global::Cyleno.DM.Requester.Server.Response> Send(MessagePart query, CancellationToken cancellation)
                {
                    return Task.FromResult<global::Cyleno.DM.Requester.Server.Response>(new Response(_Requester, query.Request));
                }

                /// <summary>
                /// Nothing is released here, so disposing the connection leaves the scope as it is.
                /// </summary>
                public override ValueTask DisposeAsync() => ValueTask.CompletedTask;
            }
        }
    }

    internal static class MessageExtension
    {
        /// <summary>
        /// The searcher's query starts empty, so it carries no query text until one is assigned on
        /// the returned searcher.
        /// </summary>
        public static ManagementObjectSearcher CreateSearcher(this MessagePart message, ManagementScope scope)
        {
            var returnImmediately = true;
            var rewindable = false;
            var blockSize = 10;
            // A five-second limit on the enumeration, which the probe searcher in Connect does not
            // set.
            var timeout = TimeSpan.FromSeconds(5);
            return new ManagementObjectSearcher(scope, new ObjectQuery(), new EnumerationOptions
            {
                ReturnImmediately = returnImmediately,
                Rewindable = rewindable,
                BlockSize = blockSize,
                Timeout = timeout,
            });
        }
    }
}
