/*
 * Builds connectors that send requests through one shared requester to management endpoints on a
 * single host, choosing the endpoint address and the authorization for each request. The connector
 * creates its requester lazily, over the collection service's channel when there is one and
 * directly otherwise, and every target posts through it. Replacing the collection service clears
 * and disposes that requester, so the next call builds a new one. Fixed targets each build one
 * address for the host. Selector targets probe candidate addresses with a query and cache the one
 * that answered, dropping it when credentials change or access is refused. Certificate issues
 * raised during requests are settled against the security policy.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Authorization;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Issues;
using Cyleno.DM.Requester.Issues.Break;
using Cyleno.DM.Requester.Issues.Target;
using Cyleno.DM.Requester.Message;
using Cyleno.DM.Requester.Option;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Enums;
using MelneRio.NetSec;
using MelneRio.Net;
// Both Interaction and Message declare a Message, and System.Net an Authorization: the requester's are meant.
using Message = Cyleno.DM.Requester.Message.Message;
using Authorization = Cyleno.DM.Requester.Authorization.Authorization;


namespace MelneRio.Collector.Foundation.Connector;

/// <summary>
/// Only the CreateConnector overloads are public; the connector and its targets are private nested
/// types, reached only through IConnector and ITarget.
/// </summary>
public static class ConnectorFactory
{
    /// <summary>
    /// AuthMode yields only Local or Credentials; Disabled is still handled by both authorization
    /// builders, where it maps to no authorization.
    /// </summary>
    private enum AuthorizationMode
    {
        Disabled,
        Local,
        Credentials,
    }

    /// <summary>
    /// Holds the host, the user and the collection service, and owns the lazily created requester.
    /// Targets read these values at request time, so a later user or service change affects the
    /// next request of a target that already exists.
    /// </summary>
    private class Connector : IConnector, IDisposable, IAsyncDisposable
    {
        /// <summary>
        /// Serializes requester creation, so concurrent first calls share one requester instead of
        /// creating two.
        /// </summary>
        private readonly SemaphoreSlim _lock = new(1, 1);

        private readonly ILoggerFactory _loggerFactory;
        private readonly Microsoft.Extensions.Logging.ILogger _logger;
        /// <summary>
        /// Null until the first GetRequester call, and null again after ResetServiceController or
        /// DisposeAsync.
        /// </summary>
        private Requester?           _requester;
        private IUser?               _user;

        /// <summary>
        /// Returns the cached requester, or creates and caches it under the lock on first use;
        /// every target's Post, Config and probe goes through here.
        /// </summary>
        private async Task<Requester> GetRequester(CancellationToken cancellationToken)
        {
            await _lock.WaitAsync(cancellationToken);

            try
            {
                // The channel is read once, so the null test and the Create call see the same
                // value even if the service would return a different one later.
                var channel = Channel;

                // With a channel, the requester goes through the collection service; without one,
                // it is created from the logger factory alone, which is the "Direct" case of
                // ChannelType.
                return _requester ??= channel != null
                    ? await Requester.Create(channel, _loggerFactory)
                    : await Requester.Create(_loggerFactory);
            }
            finally
            {
                _lock.Release();
            }
        }


        /// <summary>
        /// Credentials applies only off a worker agent, when a user exists and IsCurrent is false.
        /// For example, a worker agent with any user gives Local, and a non-worker whose user has
        /// IsCurrent false gives Credentials.
        /// </summary>
        private AuthorizationMode AuthMode => !IsWorkerAgent && (User is not null && !User.IsCurrent)
            ? AuthorizationMode.Credentials
            : AuthorizationMode.Local;

        /// <summary>
        /// Raised when User or the collection service changes; selectors subscribe to it to drop
        /// their cached target.
        /// </summary>
        private event EventHandler<IUser>? OnCredentialsChanged;

        /// <summary>
        /// Timeout handed to PostTimeout and WithCancellationTimeout by every target and selector;
        /// it is one minute unless the constructor gets a non-zero value.
        /// </summary>
        public TimeSpan CancellationTimeout { get; set; } = TimeSpan.FromMinutes(1);

        public Connector(IHost host, IUser user, object? serviceController, INetSecPolicy? secPolicy, ILoggerFactory loggerFactory, TimeSpan cancelTimeout)
        {
            _loggerFactory = loggerFactory;
            _logger = loggerFactory.CreateLogger<Connector>();

            _user = user;
            SecPolicy = secPolicy;
            CollectionService = GetCollectionService(serviceController);
            Host = host;
            // TimeSpan.Zero, the default of the factory overloads, keeps the one-minute default.
            if (cancelTimeout != TimeSpan.Zero)
                CancellationTimeout = cancelTimeout;
        }

        /// <summary>
        /// Accepts the service itself or null. Any other object is read through reflection as
        /// having a public Service property whose value is the service, and that value may be null.
        /// </summary>
        private static IDataCollectionService? GetCollectionService(object? serviceController)
        {
            if (serviceController is IDataCollectionService service)
                return service;

            if (serviceController == null)
                return null;

            return (IDataCollectionService?)serviceController.GetType().GetProperty("Service")!.GetValue(serviceController);
        }

        /// <summary>
        /// Three-valued answer: true accepts, false rejects, and null means there is no policy to
        /// decide, so the caller chooses. Worker agents accept every certificate. Otherwise the
        /// certificate hash is checked against the policy's trusted thumbprints for that host and
        /// port.
        /// </summary>
        private bool? ValidateCertificate(string hostname, ushort port, X509Certificate certificate)
        {
            // Locking on the connector serializes checks, and the recording of untrusted
            // certificates, across concurrent requests.
            lock (this)
            {
                if (IsWorkerAgent)
                    return true;

                if (SecPolicy is not { } policy)
                    return null;

                // When the hash is not trusted, the certificate is recorded only if the policy is
                // the concrete NetSecPolicy; a warning with the hash string is then logged before
                // false is returned.
                if (policy.IsTrustedSslThumbprint(hostname, port, certificate.GetCertHash()))
                    return true;

                (policy as NetSecPolicy)?.AddUntrustedSslCertificate(hostname, port, certificate);
                _logger.Warning(
                    $"Failed to validate {hostname}:{port} certificate: untrusted thumbprint {certificate.GetCertHashString()}");

                return false;
            }
        }

        /// <summary>
        /// Each call returns a new target object bound to this connector. The *Any values give
        /// selectors that choose between a data integration target and a management target on their
        /// first post.
        /// </summary>
        public ITarget GetTarget(ConnectionTarget connectionTarget)
        {
            _logger.Information($"{connectionTarget} target requested for {ChannelType} channel");

            // Any value not listed throws ArgumentOutOfRangeException.
            return connectionTarget switch
            {
                ConnectionTarget.CylenoVbrDis => new VbrDisTarget(this),
                ConnectionTarget.CylenoVbrWmi => new VbrWmiTarget(this),
                ConnectionTarget.CylenoVbrAny => new VbrTargetSelector(this, _loggerFactory.CreateLogger<VbrTargetSelector>()),
                ConnectionTarget.CylenoEmDis => new EmDisTarget(this),
                ConnectionTarget.CylenoEmWmi => new EmWmiTarget(this),
                ConnectionTarget.CylenoEmAny => new EmTargetSelector(this, _loggerFactory.CreateLogger<EmTargetSelector>()),
                ConnectionTarget.WindowsWmi => new WindowsWmiTarget(this),
                _ => throw new ArgumentOutOfRangeException(nameof(connectionTarget), connectionTarget, null)
            };
        }

        private INetSecPolicy? SecPolicy { get; }

        /// <summary>
        /// Asked of the collection service on every access, so it follows ResetServiceController.
        /// </summary>
        private Channel? Channel => CollectionService?.GetChannel();

        /// <summary>
        /// False when there is no collection service.
        /// </summary>
        private bool IsWorkerAgent => CollectionService?.IsWorkerAgent == true;

        /// <summary>
        /// Used only in log messages: "Remote VCF" for a worker agent's channel, "Local VCF" for
        /// any other channel, and "Direct" with no channel.
        /// </summary>
        private string ChannelType
        {
            get
            {
                if (Channel != null)
                    return IsWorkerAgent ? "Remote VCF" : "Local VCF";

                return "Direct";
            }
        }

        /// <summary>
        /// Replaced only by ResetServiceController, and only with a non-null service.
        /// </summary>
        public IDataCollectionService? CollectionService { get; private set; }

        /// <summary>
        /// Setting the same instance does nothing. A different user is logged and raises
        /// OnCredentialsChanged, so selectors probe again under the new user.
        /// </summary>
        public IUser User
        {
            get => _user!;
            set
            {
                if (ReferenceEquals(_user, value))
                    return;

                _logger.Information(
                    $"Changing user from '{_user.Name}' to '{value.Name}'");

                _user = value;

                OnCredentialsChanged?.Invoke(this, _user);
            }
        }

        public IHost Host { get; }

        /// <summary>
        /// Reads the host's Win32_OperatingSystem over its Windows management target.
        /// </summary>
        public async Task<OperatingSystem> GetOperatingSystem(CancellationToken cancellationToken)
        {
            // A fresh Windows management target is used and then disposed, which cancels its own
            // outstanding posts when the method returns.
            await using var target = new WindowsWmiTarget(this);
            var response = await target.Post(Message.Factory.Class("Win32_OperatingSystem").Select().Create(), cancellationToken);
            // Only the first result unit is read. Its Version string, e.g. "10.0.17763", becomes
            // the version of a Win32NT OperatingSystem. An empty result falls through to the
            // E_TargetUnavailable exception.
            await foreach (var unit in response.Enumerate(cancellationToken).WithCancellationTimeout(CancellationTimeout, cancellationToken))
                return new OperatingSystem(PlatformID.Win32NT, Version.Parse(unit[(INode.Token)"Version"].Get<string>()));

            throw new HResultException($"No operating system reported by '{Host.Name}'", ErrorCode.E_TargetUnavailable);
        }

        /// <summary>
        /// A null service or the same service is ignored. Otherwise the requester field is cleared
        /// before the old requester is disposed, so the next GetRequester builds one over the new
        /// service's channel. OnCredentialsChanged makes selectors probe again.
        /// </summary>
        public void ResetServiceController(object? serviceController)
        {
            var controller = GetCollectionService(serviceController);
            if (controller != null && !ReferenceEquals(controller, CollectionService))
            {
                _logger.Information("Changing data collection service");

                var oldRequester = _requester;

                CollectionService = controller;
                _requester = null;

                OnCredentialsChanged?.Invoke(this, _user);
                oldRequester?.Dispose();
            }
        }

        /// <summary>
        /// Blocks the calling thread on the asynchronous disposal.
        /// </summary>
        public void Dispose()
        {
            DisposeAsync().AsTask().Wait();
        }

        /// <summary>
        /// Disposes only the connector's requester; targets handed out earlier are disposed by
        /// their owners.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            if (_requester != null)
            {
                await _requester.DisposeAsync();
                _requester = null;
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Common base of the fixed targets. It builds requests from the subclass's GetTarget
        /// address, and its disposal cancels posts still in flight through the terminate source.
        /// </summary>
        private abstract class BaseTarget : ITarget, IDisposable, IAsyncDisposable
        {
            private readonly Connector _connector;
            /// <summary>
            /// Linked into every post; it is cancelled and set to null on disposal.
            /// </summary>
            private          CancellationTokenSource? _terminate;

            protected BaseTarget(Connector connector, ConnectionTarget connectionTarget)
            {
                _connector = connector;
                ConnectionTarget = connectionTarget;

                _terminate = new CancellationTokenSource();
            }

            protected IHost Host => _connector.Host;

            protected IUser User => _connector.User!;

            public abstract Cyleno.DM.Requester.Target.Target GetTarget();

            /// <summary>
            /// Data integration authorization: the current user in Local mode, and the user's name
            /// and password in Credentials mode.
            /// </summary>
            protected Authorization GetDisAuthorization()
            {
                return _connector.AuthMode switch
                {
                    AuthorizationMode.Disabled => Authorization.None,
                    AuthorizationMode.Local => Authorization.Factory
                        .AsMelneRio()
                        .User()
                        .Current()
                        .Create(),
                    _ => Authorization.Factory
                        .AsMelneRio()
                        .User()
                        .Credentials(User.Name, User.Password)
                        .Create()
                };
            }

            /// <summary>
            /// Management authorization sends explicit credentials only in Credentials mode to a
            /// remote host. A local host gets the current user even in Credentials mode, e.g.
            /// Credentials with isLocal true still yields Current().
            /// </summary>
            protected Authorization GetWmiAuthorization()
            {
                return (_connector.AuthMode, _connector.Host.isLocal) switch
                {
                    (AuthorizationMode.Disabled, _) => Authorization.None,
                    (AuthorizationMode.Credentials, false) => Authorization.Factory
                        .User()
                        .Credentials(User.Name, User.Password)
                        .Create(),
                    _ => Authorization.Factory
                        .User()
                        .Current()
                        .Create()
                };
            }

            public ConnectionTarget ConnectionTarget { get; }

            public TimeSpan CancellationTimeout => _connector.CancellationTimeout;

            /// <summary>
            /// Shortcut with no issue handler and no strobe.
            /// </summary>
            public Task<Response> Post(Message message, CancellationToken cancellationToken)
            {
                return Post(message, null, cancellationToken, null);
            }

            /// <summary>
            /// Only the two Cyleno management targets override this to true; for the other targets
            /// any strobe passed to Post is dropped.
            /// </summary>
            protected virtual bool IsStrobingSupported => false;

            /// <summary>
            /// Gets the shared requester, builds a request for this target's address, and posts it
            /// with the connector timeout; issues raised while it runs go to the callback below.
            /// </summary>
            public async Task<Response> Post(Message message, Func<Issue, Task>? handler,
                                             CancellationToken cancellationToken, string? strobe)
            {
                var requester = await _connector.GetRequester(cancellationToken);
                var builder = Request.Factory.Target(GetTarget()).Message(message);

                // The strobe option is attached only when supported and non-empty; for example, a
                // strobe given to WindowsWmiTarget is ignored.
                var request = IsStrobingSupported && !string.IsNullOrEmpty(strobe)
                    ? builder.Option(x => x.Strobe(strobe)).Create()
                    : builder.Create();

                // Either disposal of this target or the caller's token cancels the post.
                using var cancel = CancellationTokenSource.CreateLinkedTokenSource((_terminate?.Token ?? CancellationToken.None), cancellationToken);

                return await requester
                    .PostTimeout(request, cancel.Token, _connector.CancellationTimeout)
                    .Handle(async issue =>
                    {
                        // Certificate issues go to the policy first, and a decided answer accepts
                        // or ignores the certificate. Without a decision, the caller's handler
                        // gets the issue, or the certificate is accepted when there is no handler.
                        // Any other issue goes to the handler, or is aborted when there is none.
                        if (issue is UntrustedCertificate untrustedCertificate)
                        {
                            var trustedSslThumbprint = _connector.ValidateCertificate(
                                untrustedCertificate.Hostname,
                                untrustedCertificate.Port,
                                untrustedCertificate.Certificate);

                            if (trustedSslThumbprint.HasValue)
                                await (trustedSslThumbprint.Value
                                    ? untrustedCertificate.Accept()
                                    : untrustedCertificate.Ignore());
                            else if (handler != null)
                                await handler(issue);
                            else
                                await untrustedCertificate.Accept();
                        }
                        else if (handler != null)
                            await handler(issue);
                        else
                            await issue.Resolve(Solution.Abort());
                    });
            }

            /// <summary>
            /// Posts the message addressed to the requester itself rather than to a host address,
            /// with no issue handler.
            /// </summary>
            public async Task<Response> Config(Message message, CancellationToken cancellationToken)
            {
                var requester = await _connector.GetRequester(cancellationToken);

                var request = Request.Factory
                    .Target()
                    .Requester()
                    .Message(message)
                    .Create();

                // The linked source is disposed in the finally block even when the post throws.
                var cancel = CancellationTokenSource.CreateLinkedTokenSource(_terminate!.Token, cancellationToken);
                try
                {
                    return await requester.PostTimeout(request, cancel.Token, _connector.CancellationTimeout);
                }
                finally
                {
                    cancel?.Dispose();
                }
            }

            /// <summary>
            /// Repeat calls do nothing, because the first call sets the field to null.
            /// </summary>
            public void Dispose()
            {
                if (_terminate != null)
                {
                    _terminate.Cancel();
                    _terminate.Dispose();
                    _terminate = null;
                }
            }

            /// <summary>
            /// Cancels before disposing, so posts still running observe the cancellation.
            /// </summary>
            public async ValueTask DisposeAsync()
            {
                if (_terminate != null)
                {
                    await _terminate.CancelAsync();
                    _terminate.Dispose();
                    _terminate = null;
                }
            }
        }

        /// <summary>
        /// The fixed targets differ only in their address path and in which authorization builder
        /// they call: data integration targets use GetDisAuthorization, management targets
        /// GetWmiAuthorization.
        /// </summary>
        private class VbrDisTarget(Connector connector) : BaseTarget(connector, ConnectionTarget.CylenoVbrDis)
        {
            public override Cyleno.DM.Requester.Target.Target GetTarget() =>
                Cyleno.DM.Requester.Target.Target.Factory.Address(Host.Name).Cyleno().DataIntegrationService().BackupServer().Authorization(GetDisAuthorization()).Create();
        }

        private class EmDisTarget(Connector connector) : BaseTarget(connector, ConnectionTarget.CylenoEmDis)
        {
            public override Cyleno.DM.Requester.Target.Target GetTarget() =>
                Cyleno.DM.Requester.Target.Target.Factory.Address(Host.Name).Cyleno().DataIntegrationService().EnterpriseManager().Authorization(GetDisAuthorization()).Create();
        }

        private class VbrWmiTarget(Connector connector) : BaseTarget(connector, ConnectionTarget.CylenoVbrWmi)
        {
            public override Cyleno.DM.Requester.Target.Target GetTarget() =>
                Cyleno.DM.Requester.Target.Target.Factory.Address(Host.Name).Management().Cyleno().BackupServer().Authorization(GetWmiAuthorization()).Create();

            /// <summary>
            /// The management backup server target accepts the strobe option.
            /// </summary>
            protected override bool IsStrobingSupported => true;
        }

        private class EmWmiTarget(Connector connector) : BaseTarget(connector, ConnectionTarget.CylenoEmWmi)
        {
            public override Cyleno.DM.Requester.Target.Target GetTarget() =>
                Cyleno.DM.Requester.Target.Target.Factory.Address(Host.Name).Management().Cyleno().EnterpriseManager().Authorization(GetWmiAuthorization()).Create();

            protected override bool IsStrobingSupported => true;
        }

        private class WindowsWmiTarget(Connector connector) : BaseTarget(connector, ConnectionTarget.WindowsWmi)
        {
            public override Cyleno.DM.Requester.Target.Target GetTarget() =>
                Cyleno.DM.Requester.Target.Target.Factory.Address(Host.Name).Management().Windows().Default().Authorization(GetWmiAuthorization()).Create();
        }

        /// <summary>
        /// Acts as one ITarget that resolves, on its first post, to a concrete BaseTarget chosen by
        /// the subclass's Probe. It caches that target until credentials change or an access issue
        /// arrives.
        /// </summary>
        private abstract class BaseTargetSelector : ITarget, IDisposable, IAsyncDisposable
        {
            protected readonly Connector _connector;
            protected readonly Microsoft.Extensions.Logging.ILogger _logger;

            /// <summary>
            /// Serializes probing, so concurrent first posts share one probe instead of each
            /// running its own.
            /// </summary>
            private readonly SemaphoreSlim _lock = new(1, 1);
            protected BaseTarget? _currentTarget;

            protected BaseTargetSelector(Connector connector, Microsoft.Extensions.Logging.ILogger logger)
            {
                _logger = logger;
                _connector = connector;
                // The subscription lasts until Dispose; until then the connector's event keeps a
                // reference to this selector.
                _connector.OnCredentialsChanged += OnCredentialsChanged;
            }

            public abstract ConnectionTarget ConnectionTarget { get; }

            /// <summary>
            /// Only clears the cache; the next GetCurrentTarget probes again.
            /// </summary>
            private void OnCredentialsChanged(object? sender, IUser e)
            {
                _currentTarget = null;
            }

            /// <summary>
            /// A probe that throws leaves the cache empty, so the next call probes again.
            /// </summary>
            public async Task<BaseTarget> GetCurrentTarget(CancellationToken cancellationToken)
            {
                await _lock.WaitAsync(cancellationToken);
                try
                {
                    return _currentTarget ??= await Probe(GetProbeMessage(), cancellationToken);
                }
                finally
                {
                    _lock.Release();
                }
            }

            public TimeSpan CancellationTimeout => _connector.CancellationTimeout;

            protected abstract Message GetProbeMessage();

            protected abstract Task<BaseTarget> Probe(Message message, CancellationToken cancel);

            public Task<Response> Post(Message message, CancellationToken cancellationToken)
            {
                return Post(message, null, cancellationToken, null);
            }

            /// <summary>
            /// Wraps the caller's handler: an Access issue clears the cached target so the next
            /// post probes again, and every issue then goes to the caller's handler or is aborted.
            /// Because a handler is always passed down, a certificate the policy cannot decide is
            /// aborted here when the caller has no handler, where a plain BaseTarget would accept
            /// it.
            /// </summary>
            public async Task<Response> Post(Message message, Func<Issue, Task>? handler,
                                             CancellationToken cancellationToken, string? strobe)
            {
                var target = await GetCurrentTarget(cancellationToken);
                return await target.Post(message, hanIssue =>
                {
                    if (hanIssue is Access)
                        _currentTarget = null;

                    return handler == null
                        ? hanIssue.Resolve(Solution.Abort())
                        : handler.Invoke(hanIssue);
                }, cancellationToken, strobe);
            }

            /// <summary>
            /// Unlike BaseTarget.Config, only the caller's token applies, because the selector has
            /// no terminate source.
            /// </summary>
            public async Task<Response> Config(Message message, CancellationToken cancellationToken)
            {
                var requester = await _connector.GetRequester(cancellationToken);

                var request = Request.Factory
                    .Target()
                    .Requester()
                    .Message(message)
                    .Create();

                return await requester.PostTimeout(request, cancellationToken, _connector.CancellationTimeout);
            }

            /// <summary>
            /// Unsubscribes so the connector no longer references the selector, then disposes the
            /// selected target if one was chosen.
            /// </summary>
            public void Dispose()
            {
                _connector.OnCredentialsChanged -= OnCredentialsChanged;
                _currentTarget?.Dispose();
            }

            public async ValueTask DisposeAsync()
            {
                _connector.OnCredentialsChanged -= OnCredentialsChanged;

                if (_currentTarget != null)
                    await _currentTarget.DisposeAsync();
            }
        }

        /// <summary>
        /// Probes its registered targets with one request that lists several of them and asks for a
        /// report of which one answered, retrying from the next target when none did.
        /// </summary>
        private abstract class MultiTargetSelector : BaseTargetSelector
        {
            /// <summary>
            /// Registration order matters: the reported UsedTarget is used directly as an index
            /// into this list.
            /// </summary>
            private readonly List<BaseTarget> _targets = new();

            protected MultiTargetSelector(Connector connector, Microsoft.Extensions.Logging.ILogger logger)
                : base(connector, logger)
            {
            }

            protected void AddTarget(BaseTarget target)
            {
                _targets.Add(target);
            }

            protected override async Task<BaseTarget> Probe(Message message, CancellationToken cancel)
            {
                _logger.Information("Probing targets for " + _connector.Host.Name + " as " +
                                    (_connector.User?.Name ?? "current user"));

                // Set by OnIssue. Each keeps the last message of its kind, and together they
                // decide the exception when no target is reported. They are not reset between
                // passes, so a message from an earlier pass still counts.
                uint? selectedTarget = null;
                string? unsupported = null;
                string? unavailable = null;
                string? denied = null;
                string? untrusted = null;
                string? canceled = null;

                Task OnIssue(Issue issue)
                {
                    // A Report issue carries the index of the answering target; the request is
                    // then aborted, since only that choice is needed.
                    if (issue is Report report)
                    {
                        selectedTarget = report.UsedTarget;
                        return report.Resolve(Solution.Abort());
                    }

                    Task result;
                    if (issue is Target target)
                    {
                        if (target is Unsupported)
                        {
                            unsupported = target.Message;
                            result = target.Resolve(Solution.Abort());
                        }
                        else if (target is Unavailable)
                        {
                            unavailable = target.Message;
                            result = target.Resolve(Solution.Abort());
                        }
                        else if (target is Denied)
                        {
                            denied = target.Message;
                            result = target.Resolve(Solution.Abort());
                        }
                        else if (target is UntrustedCertificate u)
                        {
                            untrusted = target.Message;

                            var trustedSslThumbprint = _connector.ValidateCertificate(u.Hostname, u.Port, u.Certificate);
                            // An undecided certificate (null) is accepted here; only an explicit
                            // false ignores it. The untrusted message is kept in both cases.
                            var acceptUntrusted = trustedSslThumbprint != false;

                            result = acceptUntrusted ? u.Accept() : u.Ignore();
                        }
                        else
                            result = target.Resolve(Solution.Abort());
                    }
                    else if (issue is Abortion abortion)
                        result = abortion.Accept();
                    else if (issue is Break b)
                    {
                        canceled = issue.Message;

                        result = b.Accept();
                    }
                    else
                        result = issue.Resolve(Solution.Abort());

                    _logger.LogDebug($"Issue of type {issue.GetType()}");

                    return result;
                }

                var requester = await _connector.GetRequester(cancel);
                var index = 0;

                while (true)
                {
                    // True when index is at the last target, e.g. index 2 of three targets.
                    var lastTarget = _targets.Count - index == 1;
                    // The first listed target is _targets[index], and Aggregate appends each later
                    // one; e.g. index 1 of [A, B, C] lists B and C. Report asks the requester to
                    // raise the Report issue.
                    var response = await requester.PostTimeout(_targets.Skip(index + 1)
                            .Aggregate(Request.Factory.Target(_targets.Skip(index).First().GetTarget()),
                                (set, target) => set.Target(target.GetTarget()))
                            .Message(message).Report()
                            .Create(out _), cancel,
                        _connector.CancellationTimeout);

                    // The results are enumerated only to drive OnIssue; the unit values themselves
                    // are discarded.
                    var issues = response.Enumerate(OnIssue, cancel)
                        .WithCancellationTimeout(_connector.CancellationTimeout, cancel);

                    // Any exception from the enumeration is captured and rethrown through
                    // ExceptionDispatchInfo, which keeps its original stack trace.
                    Exception? exception = null;
                    try
                    {
                        await foreach (var _ in issues)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                    }

                    if (exception != null)
                        ExceptionDispatchInfo.Capture(exception).Throw();

                    // When nothing was reported, the checks run in this order: cancellation, then
                    // untrusted certificate, then access denied, each ending the probe at once.
                    // Unavailable or unsupported ends it only on the last target; otherwise the
                    // next pass starts from index + 1.
                    if (!selectedTarget.HasValue)
                    {
                        if (canceled != null)
                            throw new OperationCanceledException(canceled);

                        if (untrusted != null)
                            throw new HResultException(untrusted, ErrorCode.E_TrustSocketCertificateRejected);

                        if (denied != null)
                            throw new HResultException(denied, ErrorCode.E_AccessDenied);

                        if (lastTarget)
                        {
                            if (unavailable != null)
                            {
                                throw new HResultException("Target is unavailable",
                                    ErrorCode.E_TargetUnavailable);
                            }

                            if (unsupported != null)
                            {
                                throw new HResultException("Target is unsupported",
                                    ErrorCode.E_TargetUnavailable);
                            }

                            throw new HResultException("Target is unavailable",
                                ErrorCode.E_TargetUnavailable);
                        }
                        index++;
                        continue;
                    }

                    // The reported index selects the target from the full registration list.
                    var result = _targets[(int)selectedTarget.Value];
                    _logger.Information(
                        $"Found {result.ConnectionTarget} target on '{_connector.Host.Name}' " +
                        $"via {_connector.ChannelType} channel with {(_connector.IsWorkerAgent ? "Local" : "Credentials")} authentication");

                    return result;
                }
            }
        }

        /// <summary>
        /// Probes the first target alone and tries the second only when the first fails as
        /// unavailable.
        /// </summary>
        private abstract class DualTargetSelector : BaseTargetSelector
        {
            private BaseTarget _firstTarget;
            private BaseTarget _secondTarget;

            protected DualTargetSelector(Connector connector, BaseTarget firstTarget, BaseTarget secondTarget,
                                         Microsoft.Extensions.Logging.ILogger logger) : base(connector, logger)
            {
                _firstTarget = firstTarget;
                _secondTarget = secondTarget;
            }

            /// <summary>
            /// Sends the probe message to one target, drains the results, and returns the last
            /// error recorded by the issue callback, or null when none was recorded. Exceptions
            /// from posting or enumeration propagate instead of being returned.
            /// </summary>
            private async Task<Exception?> ProbeTarget(BaseTarget target, Message message, CancellationToken cancel)
            {
                Exception? error = null;
                var request = Request.Factory.Target(target.GetTarget()).Message(message).Create();
                var response = await (await _connector.GetRequester(cancel)).PostTimeout(request, cancel,
                    _connector.CancellationTimeout);
                var units =
                        response.Enumerate(issue =>
                            {
                                // An undecided certificate is accepted; an explicit rejection
                                // records E_TrustSocketCertificateRejected and ignores the
                                // certificate.
                                if (issue is UntrustedCertificate untrustedCertificate)
                                {
                                    var trustedSslThumbprint = _connector.ValidateCertificate(
                                        untrustedCertificate.Hostname,
                                        untrustedCertificate.Port,
                                        untrustedCertificate.Certificate);

                                    var acceptUntrusted = trustedSslThumbprint != false;

                                    if (acceptUntrusted)
                                        return untrustedCertificate.Accept();

                                    error = new HResultException(issue.Message, ErrorCode.E_TrustSocketCertificateRejected);
                                    _logger.LogDebug(error, $"Issue of type {issue.GetType()}");

                                    return untrustedCertificate.Ignore();
                                }

                                // Report issues are aborted without recording an error.
                                if (issue is Report report)
                                    return report.Resolve(Solution.Abort());

                                // Cancellation issues keep any error recorded earlier, so a
                                // rejected certificate stays the returned error.
                                if (issue is Abortion or Break)
                                {
                                    if (error == null)
                                        error = new OperationCanceledException(issue.Message);
                                    return ((Break)issue).Accept();
                                }

                                // Denied maps to E_AccessDenied; every other issue maps to
                                // E_TargetUnavailable, which is the code Probe treats as the
                                // reason to try the second target.
                                if (issue is Denied)
                                    error = new HResultException(issue.Message, ErrorCode.E_AccessDenied);
                                else
                                    error = new HResultException($"{issue.GetType()}: {issue.Message}", ErrorCode.E_TargetUnavailable);
                                _logger.LogDebug(error, $"Issue of type {issue.GetType()}");

                                return issue.Resolve(Solution.Abort());
                            },
                            cancel)
                        .WithCancellationTimeout(_connector.CancellationTimeout, cancel);

                // Draining the enumerator is what runs the issue callback; the unit values are
                // discarded.
                await using var enumerator = units.GetAsyncEnumerator();
                while (await enumerator.MoveNextAsync())
                    _ = enumerator.Current;

                return error;
            }

            /// <summary>
            /// Only an E_TargetUnavailable error from the first target leads to the second; e.g.
            /// access denied on the first target is thrown at once, without trying the second.
            /// </summary>
            protected override async Task<BaseTarget> Probe(Message message, CancellationToken cancel)
            {
                _logger.Information("Probing targets for " + _connector.Host.Name + " as " +
                                    (_connector.User?.Name ?? "current user"));

                var error = await ProbeTarget(_firstTarget, message, cancel);
                BaseTarget selection;
                if (error != null)
                {
                    if (error.HResult != (int)ErrorCode.E_TargetUnavailable)
                        throw error;
                    var error2 = await ProbeTarget(_secondTarget, message, cancel);
                    if (error2 != null)
                        throw error2;
                    selection = _secondTarget;
                }
                else
                    selection = _firstTarget;

                var authentication = _connector.IsWorkerAgent ? "Local" : "Credentials";
                _logger.Information(
                    $"Found {selection.ConnectionTarget} target on '{_connector.Host.Name}' " +
                    $"via {_connector.ChannelType} channel with {authentication} authentication");

                return selection;
            }
        }

        /// <summary>
        /// Tries the data integration backup server target first, then the management backup server
        /// target.
        /// </summary>
        private class VbrTargetSelector : DualTargetSelector
        {
            public VbrTargetSelector(Connector connector, Microsoft.Extensions.Logging.ILogger logger) : base(connector,
                new VbrDisTarget(connector), new VbrWmiTarget(connector), logger)
            {
            }

            /// <summary>
            /// Reports the chosen target's kind once probed, and CylenoVbrAny before that.
            /// </summary>
            public override ConnectionTarget ConnectionTarget =>
                _currentTarget?.ConnectionTarget ?? ConnectionTarget.CylenoVbrAny;

            /// <summary>
            /// Selects the BackupServer class; a target that answers it without an error is chosen.
            /// </summary>
            protected override Message GetProbeMessage()
            {
                return Message.Factory.Class("BackupServer").Select().Create();
            }
        }

        /// <summary>
        /// Tries the data integration enterprise manager target first, then the management one.
        /// </summary>
        private class EmTargetSelector : DualTargetSelector
        {
            public EmTargetSelector(Connector connector, Microsoft.Extensions.Logging.ILogger logger) : base(connector,
                new EmDisTarget(connector), new EmWmiTarget(connector), logger)
            {
            }

            /// <summary>
            /// Reports the chosen target's kind once probed, and CylenoEmAny before that.
            /// </summary>
            public override ConnectionTarget ConnectionTarget =>
                _currentTarget?.ConnectionTarget ?? ConnectionTarget.CylenoEmAny;

            protected override Message GetProbeMessage()
            {
                // Selects the EnterpriseManagerServer class; a target that answers it without an
                // error is chosen.
                return Message.Factory.Class("EnterpriseManagerServer").Select().Create();
            }
        }
    }

    /// <summary>
    /// Wraps the Serilog logger in a logger factory, so the connector and its selectors get typed
    /// loggers from it.
    /// </summary>
    public static IConnector CreateConnector(IHost host, IUser user, object? serviceController,
        INetSecPolicy? secPolicy, Serilog.ILogger logger, TimeSpan cancelTimeout = default)
    {
        return new Connector(host, user, serviceController, secPolicy, new Serilog.Extensions.Logging.SerilogLoggerFactory(logger), cancelTimeout);
    }

    public static IConnector CreateConnector(IHost host, IUser user, object? serviceController,
        INetSecPolicy? secPolicy, ILoggerFactory loggerFactory, TimeSpan cancelTimeout = default)
    {
        return new Connector(host, user, serviceController, secPolicy, loggerFactory, cancelTimeout);
    }

    /// <summary>
    /// Uses NullLoggerFactory, so nothing the connector logs is written anywhere.
    /// </summary>
    public static IConnector CreateConnector(IHost host, IUser user, object? serviceController,
        INetSecPolicy? secPolicy = null, TimeSpan cancelTimeout = default)
    {
        return new Connector(host, user, serviceController, secPolicy, new NullLoggerFactory(), cancelTimeout);
    }
}
