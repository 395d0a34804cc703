/*
 * Exposes HTTP endpoints under the "vm" route that pass virtual machine power, rename and delete
 * commands to an injected IMonitorVmAccessorManager. Each action answers 204 No Content once the
 * awaited accessor call returns. The four power actions take a numeric id from the route path.
 * Rename and Delete instead read a host and MoRef from a request object. The controller keeps no
 * state beyond the accessor reference, so the actions are independent and can be called in any
 * order, and every action is mapped to API versions 2.1, 2.2 and 2.3, with 2.1 marked deprecated
 * at class level.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.VirtualMachines;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Represents methods to work with the Virtual Machines.
    /// </summary>
    [Authorize]
    [Route("vm")]
    [Produces("application/json")]
    [Consumes("application/json")]

    [ApiVersion(@"2.1",Deprecated = true)]
    [ApiVersion(@"2.2")]
    [ApiVersion(@"2.3")]
    public class VirtualMachineController : BaseController
    {
        /// <summary>
        /// Accessor that carries out every command; the controller only turns HTTP requests into
        /// calls on it and adds no checks of its own beyond the attributes on each action.
        /// </summary>
        private readonly IMonitorVmAccessorManager vmAccessManager;

        /// <summary>
        /// The accessor is supplied by dependency injection and stored unchanged for use by all
        /// actions.
        /// </summary>
        public VirtualMachineController(IMonitorVmAccessorManager monitorAccessor)
        {
            this.vmAccessManager = monitorAccessor;
        }

        /// <summary>
        /// [MinVersion: 13.0] Power ON command to Virtual Machine.
        /// </summary>
        /// <response code="204">No Content</response>
        /// <response code="403">Forbidden – Insufficient Privileges</response>
        [HttpPatch]
        [MapToApiVersion(@"2.1")]
        [MapToApiVersion(@"2.2")]
        [MapToApiVersion(@"2.3")]
        [Route("{id:long}/poweron")]
        [AllowRoles(AccessTokenRole.CylenoReporterPortalAdministrator, AccessTokenRole.CylenoReporterPortalRemoteManagementUser)]
        [AllowLicense(LicenseType.Standard, LicenseType.Enterprise, LicenseType.EnterprisePlu)]
        [SwaggerResponse(StatusCodes.Status204NoContent)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { @"Virtual Machines Remote Management" })]
        public async Task<IActionResult> PowerOn(long id)
        {
            // The {id:long} route constraint means only ids that parse as a 64-bit integer reach
            // this action, so a path such as "vm/abc/poweron" does not match this route. Any
            // exception thrown by the accessor propagates out of the action, so the 204 below is
            // returned only when the call completes without throwing.
            await vmAccessManager.VmPowerOnAsync(id);

            // No body is returned; success is signalled by the status code alone.
            return NoContent();
        }

        /// <summary>
        /// [MinVersion: 13.0] Power OFF command to Virtual Machine.
        /// </summary>
        /// <response code="204">No Content</response>
        /// <response code="403">Forbidden – Insufficient Privileges</response>
        [HttpPatch]
        [MapToApiVersion(@"2.1")]
        [MapToApiVersion(@"2.2")]
        [MapToApiVersion(@"2.3")]
        [Route("{id:long}/poweroff")]
        [AllowRoles(AccessTokenRole.CylenoReporterPortalAdministrator, AccessTokenRole.CylenoReporterPortalRemoteManagementUser)]
        [AllowLicense(LicenseType.Standard, LicenseType.Enterprise, LicenseType.EnterprisePlu)]
        [SwaggerResponse(StatusCodes.Status204NoContent)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { @"Virtual Machines Remote Management" })]
        public async Task<IActionResult> PowerOff(long id)
        {
            // Same flow as PowerOn, reached through "{id:long}/poweroff" and sent to the
            // accessor's power-off call.
            await vmAccessManager.VmPowerOffAsync(id);

            return NoContent();
        }

        /// <summary>
        /// [MinVersion: 13.0] Suspend command to Virtual Machine.
        /// </summary>
        /// <response code="204">No Content</response>
        /// <response code="403">Forbidden – Insufficient Privileges</response>
        [HttpPatch]
        [MapToApiVersion(@"2.1")]
        [MapToApiVersion(@"2.2")]
        [MapToApiVersion(@"2.3")]
        [Route("{id:long}/suspend")]
        [AllowRoles(AccessTokenRole.CylenoReporterPortalAdministrator, AccessTokenRole.CylenoReporterPortalRemoteManagementUser)]
        [AllowLicense(LicenseType.Standard, LicenseType.Enterprise, LicenseType.EnterprisePlu)]
        [SwaggerResponse(StatusCodes.Status204NoContent)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { @"Virtual Machines Remote Management" })]
        public async Task<IActionResult> Suspend(long id)
        {
            // Same flow as PowerOn, sending the suspend command for the virtual machine named by
            // the route id.
            await vmAccessManager.VmSuspendAsync(id);

            return NoContent();
        }

        /// <summary>
        /// [MinVersion: 13.0] Shutdown command to Virtual Machine.
        /// </summary>
        /// <response code="204">No Content</response>
        /// <response code="403">Forbidden – Insufficient Privileges</response>
        [HttpPatch]
        [MapToApiVersion(@"2.1")]
        [MapToApiVersion(@"2.2")]
        [MapToApiVersion(@"2.3")]
        [Route("{id:long}/shutdown")]
        [AllowRoles(AccessTokenRole.CylenoReporterPortalAdministrator, AccessTokenRole.CylenoReporterPortalRemoteManagementUser)]
        [AllowLicense(LicenseType.Standard, LicenseType.Enterprise, LicenseType.EnterprisePlu)]
        [SwaggerResponse(StatusCodes.Status204NoContent)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { @"Virtual Machines Remote Management" })]
        public async Task<IActionResult> Shutdown(long id)
        {
            // Same flow as PowerOn, but this targets the accessor's shutdown call, which is a
            // separate method from the power-off call used by PowerOff.
            await vmAccessManager.VmShutDownAsync(id);

            return NoContent();
        }
        
        /// <summary>
        /// [MinVersion: 13.0] Rename Virtual Machine.
        /// </summary>
        /// <response code="204">No Content</response>
        /// <response code="403">Forbidden – Insufficient Privileges</response>
        [HttpPatch]
        [MapToApiVersion(@"2.1")]
        [MapToApiVersion(@"2.2")]
        [MapToApiVersion(@"2.3")]
        [Route("rename")]
        [AllowRoles(AccessTokenRole.CylenoReporterPortalAdministrator, AccessTokenRole.CylenoReporterPortalRemoteManagementUser)]
        [AllowLicense(LicenseType.Standard, LicenseType.Enterprise, LicenseType.EnterprisePlu)]
        [SwaggerResponse(StatusCodes.Status204NoContent)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { @"Virtual Machines Remote Management" })]
        public async Task<IActionResult> Rename(VmRenameRequest request)
        {
            // Unlike the power actions, the target is identified by the Host and MoRef pair
            // carried in the request, together with NewName; the "rename" route has no id segment.
            await vmAccessManager.VmRenameAsync(request.Host, request.MoRef, request.NewName);

            return NoContent();
        }
        
        /// <summary>
        /// [MinVersion: 13.0] Delete Virtual Machine.
        /// </summary>
        /// <response code="204">No Content</response>
        /// <response code="403">Forbidden – Insufficient Privileges</response>
        [HttpDelete]
        [MapToApiVersion(@"2.1")]
        [MapToApiVersion(@"2.2")]
        [MapToApiVersion(@"2.3")]
        [Route("delete")]
        [AllowRoles(AccessTokenRole.CylenoReporterPortalAdministrator, AccessTokenRole.CylenoReporterPortalRemoteManagementUser)]
        [AllowLicense(LicenseType.Standard, LicenseType.Enterprise, LicenseType.EnterprisePlu)]
        [SwaggerResponse(StatusCodes.Status204NoContent)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { @"Virtual Machines Remote Management" })]
        public async Task<IActionResult> Delete([FromBody] VmDeleteRequest request)
        {
            // On this DELETE the body, bound explicitly with [FromBody], supplies the Host and
            // MoRef that identify the virtual machine; no name is needed here.
            await vmAccessManager.VmDeleteAsync(request.Host, request.MoRef);

            // Returns 204 after the accessor's delete call finishes, the same way the other
            // actions report success.
            return NoContent();
        }
    }
}
