/*
 * Exposes email server configuration, server sign-in, settings and message sending as gRPC
 * methods, forwarding each request to IEmailServiceSettings or, for SendMessage, to IEmailService.
 * Every call passes the call's cancellation token through, so a cancelled client call can stop the
 * underlying work. Operations with no result reply with an Empty message.
 */
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Serilog;
using GrpcEmailServiceProto;
using Cyleno.Reporter.GrpcShared.Email;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.GrpcService.GrpcServices
{
    class GrpcEmailService : EmailServiceProto.EmailServiceProtoBase
    {
        /// <summary>
        /// Performs the actual sending; only SendMessage uses it, while every other method goes
        /// through the settings service.
        /// </summary>
        readonly IEmailService _emailService;
        readonly IEmailServiceSettings _emailServiceSettings;

        public GrpcEmailService(IEmailService emailService, IEmailServiceSettings emailServiceSettings)
        {
            _emailService = emailService;
            _emailServiceSettings = emailServiceSettings;
        }

        #region email server settings

        /// <summary>
        /// The proto request is handed over whole; any mapping or checking of server data happens
        /// in the settings service, and its result is returned as the reply.
        /// </summary>
        public override async Task<EmailServerInfo> CreateServer(NewEmailServerData request, ServerCallContext context)
        {
            return await _emailServiceSettings.CreateServerAsync(request, context.CancellationToken);
        }
        public override async Task<EmailServerInfo> ModifyServer(EmailServerData request, ServerCallContext context)
        {
            return await _emailServiceSettings.ModifyServerAsync(request, context.CancellationToken);
        }
        /// <summary>
        /// Clone and delete carry only a server id, so the wrapper unpacks Id before forwarding.
        /// </summary>
        public override async Task<EmailServerInfo> CloneServer(ServerId request, ServerCallContext context)
        {
            return await _emailServiceSettings.CloneServerAsync(request.Id, context.CancellationToken);
        }
        public override async Task<Empty> DeleteServer(ServerId request, ServerCallContext context)
        {
            await _emailServiceSettings.DeleteServerAsync(request.Id, context.CancellationToken);
            return new Empty();
        }

        public override async Task<SignInRequestInfo> StartServerSignIn(ServerSignInRequest request, ServerCallContext context)
        {
            return await _emailServiceSettings.StartServerSignInAsync(request.ServerId, request.RedirectionUrl, context.CancellationToken);
        }
        /// <summary>
        /// Takes the id of a sign-in request rather than a server id, and the reply is sent only
        /// when the settings service's wait completes or the call is cancelled.
        /// </summary>
        public override async Task<SignInResult> WaitServerSignIn(SignInRequestId request, ServerCallContext context)
        {
            return await _emailServiceSettings.WaitServerSignInAsync(request.Id, context.CancellationToken);
        }
        #endregion email server settings

        public override async Task<Empty> SendTestMessage(TestEmailRequest request, ServerCallContext context)
        {
            await _emailServiceSettings.SendTestMessage(request, context.CancellationToken);
            return new Empty();
        }
        public override async Task<EmailSettingsInfo> GetSettings(Empty request, ServerCallContext context)
        {
            return await _emailServiceSettings.GetSettingsAsync(context.CancellationToken);
        }
        public override async Task<Empty> SetSettings(EmailSettingsData request, ServerCallContext context)
        {
            await _emailServiceSettings.SetSettingsAsync(request, context.CancellationToken);
            return new Empty();
        }

        public override async Task<Empty> SendMessage(EmailRequest request, ServerCallContext context)
        {
            // The settings service converts the request into send parameters before sending, so
            // SendAsync never sees the proto message itself; if conversion throws, nothing is
            // sent.
            var emailParams = _emailServiceSettings.ConvertEmailBody(request);
            await _emailService.SendAsync(emailParams, context.CancellationToken);
            return new Empty();
        }
    }
}
