/*
 * Exchanges the caller's Windows identity for a web API login ticket over gRPC, then writes the
 * ticket as JSON and sets any cookies the service returns. ProcessRequest checks the identity and
 * builds a login request that carries a client fingerprint. It sends the request with
 * remote-address and audit-source metadata on the shared channel, records the resulting identity
 * in HttpContext.Items and refuses unauthorized logins. Any exception is logged and handed to
 * ErrorHandler, which produces the response.
 */
using GrpcReporterProto;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Security.Principal;
using System.Web;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.GrpcShared.WinApiToken;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.WebApiService.Models;
using Cyleno.Reporter.WebSite.Extensions;

namespace Cyleno.Reporter.WebSite.CertAuth
{
    public class CertauthHandler : IHttpHandler
    {
        private static readonly ILogger Log = Cyleno.StructuredLogging.LogProvider.GetLogger();

        /// <summary>
        /// Reuse across requests is allowed because the only field is the static logger.
        /// </summary>
        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                // Anonymous or unauthenticated requests end here with status 401, before any gRPC
                // call is made.
                if (!(context.User?.Identity is WindowsIdentity wi) || !wi.IsAuthenticated)
                {
                    throw new BadRequestException("Authentication failed", 401, null);
                }
                var gpc = new GrpcReporterProto.GrpcReporterServiceProto.GrpcReporterServiceProtoClient(Global.GrpcChannel);
                var wlp = new WindowsLoginProvider(Log);
                var loginIdentity = wlp.Login(wi, false, false);
                var cfg = new GrpcClientFingerprint() { ClientIpAddress = context.Request.UserHostAddress, ClientUserAgent = context.Request.UserAgent };
                var login = new GrpcLoginRequest
                {
                    Flags = GrpcLoginFlags.DeferReset,
                    ClientFingerprint = cfg,
                    KnownIdentity = loginIdentity.ToGrpcIdentity() // do not include password here - this field exists for Windows authentication
                };
                // A null UserHostAddress is sent as an empty string in the remote-address header.
                var headers = new Grpc.Core.Metadata() { new GrpcMetadata.RemoteAddressHeader(context.Request.UserHostAddress ?? ""), new GrpcMetadata.AuditSource<AuditSource>(AuditSource.GetSource())};
                var resp = gpc.WebApiLogin(login, headers).ToTicketInfo();
                // Stored before the authorization check, so it is set even when the login is then
                // refused.
                context.Items["LoginIdentityInfo"] = resp.Identity;

                if (!resp.Identity.IsAuthorized)
                {
                    // The service's own authentication error is thrown when present, otherwise a
                    // generic access-denied exception.
                    throw resp.Identity.AuthenticationError ??
                          new AccessDeniedException("Login failed. Access denied.");
                }

                var result = new JsonNetResult()
                {
                    Data = new TokenResponse(resp)
                };

                var response = new HttpResponseWrapper(context.Response);
                // Cookies are added before WriteResponse, so they are part of this response.
                if (resp.Cookies != null)
                {
                    foreach (var cookie in resp.Cookies)
                    {
                        WebExtensions.AddDto(response.Cookies, cookie);
                    }
                }

                result.WriteResponse(response);
            }
            catch (Exception ex)
            {
                // Only the message is logged here.
                Log.Error(ex.Message);

                ErrorHandler.HandleException(ex, new HttpContextWrapper(context));
            }
        }
    }
}
