/*
 * Serves the Intelligence assistant's HTTP endpoints by handing each request to one injected
 * IChatbotManager and returning its result. Four actions hidden from the API explorer support the
 * embedded assistant: a JavaScript component sent as a file, template command strings, an
 * authenticate call and a Web API access token. The rest read or patch the assistant's
 * configuration and report its service info. Caller identity from the base controller (UserSid,
 * and UserId for the token) and RequestCancel are passed to the manager, and the controller keeps
 * no state of its own.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Text;
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Chatbot;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// The controller-level Authorize requires an authenticated caller unless an action opts out
    /// with AllowAnonymous; the actions are declared for both API versions 2.2 and 2.3.
    /// </summary>
    [Authorize]
    [Route("veeamintelligence")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class ChatbotController : BaseController
    {
        /// <summary>
        /// Set once in the constructor; the sole dependency that every action delegates to.
        /// </summary>
        IChatbotManager chatbotManager;

        public ChatbotController(IChatbotManager chatbotManager) : base()
        {
            this.chatbotManager = chatbotManager;
        }

        #region Cyleno Intelligence API

        /// <summary>
        /// With AllowAnonymous, IgnoreRoles and IgnoreLicense, this download needs no token, role
        /// or license, so the UserSid passed below may carry no signed-in identity.
        /// </summary>
        [HttpGet]
        [Route("javaScriptComponent")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [IgnoreRoles]
        [IgnoreLicense]
        [AllowAnonymous]
        [Produces("text/javascript")]
        [SwaggerResponse(200, "Success", typeof(FileContentResult))]
        [SwaggerResponse(400)]
        [SwaggerOperation(Tags = new[] { "Cyleno Intelligence" })]
        public async Task<IActionResult> DownloadJavaScriptComponent()
        {
            var componentInfo = await chatbotManager.DownloadJavaScriptComponentAsync(UserSid, RequestCancel);
            // Encoding.ASCII turns each character of the script into one byte and writes '?' for
            // any character outside ASCII; the bytes are then sent as a text/javascript file.
            var data = Encoding.ASCII.GetBytes(componentInfo.JavaScript);
            return File(data, "text/javascript");
        }

        [HttpGet]
        [Route("templateCommands")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.SelfServiceUser)]
        [AllowLicense(LicenseType.VSPC)]
        [SwaggerResponse(200, "Success", typeof(string[]))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Intelligence" })]
        public async Task<IActionResult> GetTemplateCommands()
        {
            // GetTemplateCommands is called synchronously; nothing is awaited, and its result
            // becomes the 200 body directly.
            return Ok(chatbotManager.GetTemplateCommands());
        }

        /// <summary>
        /// Unlike the other assistant endpoints, this one takes a request body and sends it to the
        /// manager together with the caller's UserSid.
        /// </summary>
        [HttpPost]
        [Route("authenticate")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.SelfServiceUser)]
        [AllowLicense(LicenseType.VSPC)]
        [SwaggerResponse(200, "Success", typeof(ChatbotAuthenticateResponseInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Intelligence" })]
        public async Task<IActionResult> Authenticate(ChatbotAuthenticateRequest request)
        {
            var authenticateResponse = await chatbotManager.AuthenticateAsync(request, UserSid, RequestCancel);
            return Ok(authenticateResponse);
        }

        /// <summary>
        /// The allowed roles here omit SelfServiceUser, which authenticate and templateCommands
        /// include.
        /// </summary>
        [HttpGet]
        [Route("webApiAccessToken")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator)]
        [AllowLicense(LicenseType.VSPC)]
        [SwaggerResponse(200, "Success", typeof(ChatbotAccessTokenInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Intelligence" })]
        public async Task<IActionResult> GetChatbotApiAccessToken()
        {
            var webApiTokenInfo = await chatbotManager.GetWebApiAccessTokenAsync(UserId, UserSid, RequestCancel);
            return Ok(webApiTokenInfo);
        }

        #endregion
        #region Cyleno Intelligence configuration

        /// <summary>
        /// Reading the configuration lists the VSPC, Standalone and NFR licenses, while the PATCH
        /// below that changes it lists only Administrator and VSPC.
        /// </summary>
        [HttpGet]
        [Route("configuration")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator)]
        [AllowLicense(LicenseType.VSPC, LicenseType.Standalone, LicenseType.NFR)]
        [SwaggerResponse(200, "Success", typeof(ChatbotConfigurationInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Intelligence" })]
        public async Task<IActionResult> GetChatBotConfiguration()
        {
            var chatbotConfiguration = await chatbotManager.GetConfigurationInfoAsync(RequestCancel);
            return Ok(chatbotConfiguration);
        }

        /// <summary>
        /// Returns an empty 200 once the manager's update has completed.
        /// </summary>
        [HttpPatch]
        [Route("configuration")]
        [AllowRoles(AccessTokenRole.Administrator)]
        [AllowLicense(LicenseType.VSPC)]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Intelligence" })]
        public async Task<IActionResult> SetChatBotConfiguration(ChatBotConfigurationRequest request)
        {
            await chatbotManager.SetConfigurationInfoAsync(request, RequestCancel);
            return Ok();
        }

        #endregion

        #region Other

        [HttpGet]
        [Route("serviceInfo")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.SelfServiceUser)]
        [AllowLicense(LicenseType.VSPC)]
        [SwaggerResponse(200, "Success", typeof(ChatbotServiceInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Cyleno Intelligence" })]
        public async Task<IActionResult> GetServiceInfo()
        {
            // The awaited service info is returned unchanged as the response body.
            var serviceInfo = await chatbotManager.GetServiceInfo(RequestCancel);
            return Ok(serviceInfo);
        }

        #endregion
    }
}
