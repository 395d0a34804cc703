/*
 * Implements the reporter's gRPC methods by delegating each one to an injected manager or service.
 * These cover task and collecting triggers, Web API login and token refresh, notification bell
 * entries, audit and syslog settings reloads, cross-application registrations and OneAgent change
 * notifications. Login and refresh check their inputs first, then convert the access manager's
 * ticket or token pair into the gRPC response. Most methods return Empty, so callers learn of a
 * failure only through a thrown exception. The instance keeps no state beyond its injected
 * dependencies.
 */
using System;
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Serilog;
using MelneRio.Enums;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.NotificationBell;
using Cyleno.Reporter.Shared.Notifications;
using Log = Cyleno.StructuredLogging.LogProvider;

namespace Cyleno.Reporter.GrpcService.GrpcServices
{
    // A region of code implementing the actual
    // service methods. It's okay to implement in a
    // separate partial class and reside in a separate
    // file if you don't like this approach. We
    // use a region instead.
    #region Service implementation

    class GrpcReporterService : GrpcReporterProto.GrpcReporterServiceProto.GrpcReporterServiceProtoBase
    {
        readonly ICollectingManager _collecting;
        readonly ITaskManager _taskManager;
        readonly IReportViewLinkManager _reportViewLinkManager;
        readonly IWebApiAccessManager _accessManager;
        readonly INotificationBellService _notificationBellService;
        readonly IAuditService _auditService;
        readonly ISysLogSendService _sysLogSendService;
        readonly IExtAppService _extAppAuthService;
        readonly INotificationService _notificationService;

        /// <summary>
        /// All dependencies arrive through the constructor and stay read-only for the service's
        /// lifetime.
        /// </summary>
        public GrpcReporterService(ICollectingManager collecting,
            ITaskManager taskManager,
            IReportViewLinkManager reportViewLinkManager,
            IWebApiAccessManager accessManager,
            INotificationBellService notificationBellService,
            IAuditService auditService,
            ISysLogSendService sysLogSendService,
            IExtAppService extAppAuthService,
            INotificationService notificationService)
        {
            _collecting = collecting;
            _taskManager = taskManager;
            _reportViewLinkManager = reportViewLinkManager;
            _accessManager = accessManager;
            _notificationBellService = notificationBellService;
            _auditService = auditService;
            _sysLogSendService = sysLogSendService;
            _extAppAuthService = extAppAuthService;
            _notificationService = notificationService;
        }

        public override async Task<Empty> StartLicenseUsageTask(
            GrpcReporterProto.LicenseUsageRequest licenseUsageRequest, ServerCallContext context)
        {
            // Only the license usage id is forwarded; the call's cancellation token is not passed
            // to the task manager.
            await _taskManager.StartLicenseUsageTask(licenseUsageRequest.LicenseUsageId);
            return new Empty();
        }

        public override async Task<Empty> UpdateServersTasks(Empty request, ServerCallContext context)
        {
            // Takes no input; it signals the collecting manager that collecting tasks changed, and
            // the reply is sent once that signal completes.
            await _collecting.CollectingTaskChanged();
            return new Empty();
        }

        public override async Task<GrpcReporterProto.GrpcWebApiTicketResponse> WebApiLogin(GrpcReporterProto.GrpcLoginRequest request, ServerCallContext context)
        {
            var remoteAddress = context.RequestHeaders.GetValue("RemoteAddress");
            // A request is rejected only when it has neither credentials nor a known identity;
            // with a known identity alone, user name and password go on as empty strings alongside
            // that identity.
            if (request.LoginCredential == null && request.KnownIdentity == null) {
                throw new ArgumentNullException(nameof(request.LoginCredential));
            }
            // Flags are cast numerically to AccessTokenFlags without a check here. TokenPurpose
            // goes through EmptyToNull and falls back to "WebApiLoginGrpc" when that yields null.
            // The optional identity and client fingerprint stay null when absent from the request.
            var ticket = await _accessManager.Authorize(
                request.LoginCredential?.UserNameFull ?? "",
                request.LoginCredential?.Password ?? "",
                (AccessTokenFlags)request.Flags,
                request.TokenPurpose.EmptyToNull() ?? "WebApiLoginGrpc",
                false,
                request.KnownIdentity?.ToIdentity(),
                request.ClientFingerprint?.ToClientFingerprint(),
                context.CancellationToken);
            return ticket.ToGrpcResponse();
        }

        public override async Task<GrpcReporterProto.GrpcWebApiTicketResponse> WebApiTokenRefresh(GrpcReporterProto.GrpcRefreshWebApiTokenRequest request, ServerCallContext context)
        {
            // A null or empty refresh token is rejected before the access manager is called.
            if (string.IsNullOrEmpty(request.RefreshToken))
                throw new ArgumentNullException(nameof(request.RefreshToken));

            var remoteAddress = context.RequestHeaders.GetValue("RemoteAddress");
            // IsSharedLink and ProtectionToken are forwarded as given; the fingerprint is
            // converted only when present.
            var tokenPair = await _accessManager.RefreshToken(request.RefreshToken, request.IsSharedLink, request.ProtectionToken,
                request.ClientFingerprint?.ToClientFingerprint(), context.CancellationToken);
            return tokenPair.ToGrpcResponse();
        }

        public override async Task<Empty> SetNotification(GrpcReporterProto.NotificationRequest request, ServerCallContext context)
        {
            // The proto severity is cast numerically, so both enums must keep matching values.
            var severity = (NotificationSeverity)request.ReporterNotificationSeverity;
            // Falls back to the server's local current time when CreationDate or its Value is
            // missing.
            var creationTimeOffset = request.CreationDate?.Value?.ToDateTimeOffset() ?? DateTimeOffset.Now;
            long notificationId;
            // Whether a host name is present chooses between a host-bound and a general
            // notification; the id returned by either call is not part of the reply.
            if (request.HasHostName)
            {
                 notificationId = await _notificationBellService.AddHostNotification(request.Key, request.Caption, request.Description, 
                    request.HostName, creationTimeOffset, severity);
            }
            else
            {
                notificationId = await _notificationBellService.AddNotification(request.Key, request.Caption, request.Description, 
                    creationTimeOffset, severity);
            }
            return new Empty();
        }

        public override async Task<Empty> DeleteNotification(GrpcReporterProto.NotificationDeleteRequest request, ServerCallContext context)
        {
            // Notifications are addressed by key here; an unknown key, or a removal that fails,
            // still yields an Empty reply, so a repeated delete gets the same answer.
            if (_notificationBellService.TryGetNotificationIdByKey(request.Key, out long id))
            {
                var _ = await _notificationBellService.TryRemoveNotification(id);
            }
            return new Empty();
        }

        public override Task<Empty> ReloadAuditSettings(Empty request, ServerCallContext context)
        {
            // Runs synchronously and returns an already completed task, so the reload finishes
            // before the reply is sent.
            _auditService.UpdateAuditSettings();
            return Task.FromResult(new Empty());
        }
        
        public override Task<Empty> ReloadSyslogSettings(Empty request, ServerCallContext context)
        {
            _sysLogSendService.ReloadSettings();
            return Task.FromResult(new Empty());
        }

        public override async Task<GrpcReporterProto.VbrCrossAppDataResponse> GetVbrCrossApplicationData(
            GrpcReporterProto.VbrCrossAppDataRequest request, ServerCallContext context)
        {
            // The whole request is passed on, and the service's result is already the proto
            // response type, so no mapping is needed here.
            var result = await _extAppAuthService.GetOrAddVbrCrossAppRegistration(request, context.CancellationToken);
            return result;
        }

        public override async Task<Empty> RemoveVbrCrossApplicationData(
            GrpcReporterProto.VbrRemoveCrossAppRequest request, ServerCallContext context)
        {
            await _extAppAuthService.TryRemoveVbrCrossAppRegistration(request, context.CancellationToken);
            return new Empty();
        }

        public override async Task<Empty> PushOneAgentChanges(GrpcReporterProto.OneAgentChangesData request, ServerCallContext context)
        {
            // Publishes the request itself as the payload of a PushChanges event on the OneAgent
            // topic.
            await _notificationService.Notify(NotificationTopic.OneAgent, NotificationEventType.PushChanges, request);
            return new();
        }

        public override async Task<Empty> InformAboutOneAgentChange(Empty request, ServerCallContext context)
        {
            // Uses the same topic as PushOneAgentChanges but sends an Activation event with no
            // payload.
            await _notificationService.Notify(NotificationTopic.OneAgent, NotificationEventType.Activation);
            return new();
        }
    }

    #endregion
}
