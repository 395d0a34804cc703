/*
 * Exposes HTTP endpoints under "credentials" that hand each call to the injected
 * ICredentialsManager, mostly together with the UserId value inherited from BaseController, and
 * return the manager's result as a 200 response. Query-string models are turned into manager
 * queries with ToQuery. Save and update bodies first pass through one shared AutoMapper instance
 * and a Validate check, so a malformed request stops before the manager sees it. The only shared
 * state is that static mapper, built once on first use. Role and license attributes on each action
 * decide who may call it.
 */
using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Dtos.Credentials;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Extensions;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.WebApiService.Models;

namespace Cyleno.Reporter.WebApiService.Controllers;

/// <summary>
/// Every action here requires authorization, reads and writes JSON, and answers under API versions
/// 2.1 (marked deprecated), 2.2 and 2.3.
/// </summary>
[Authorize]
[Route("credentials")]
[Produces(MediaTypeNames.Application.Json)]
[Consumes(MediaTypeNames.Application.Json)]
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
[PrivateApi]
public class CredentialsController : BaseController
{
    /// <summary>
    /// The manager comes from dependency injection and is kept in a get-only property, so it cannot
    /// be swapped after construction.
    /// </summary>
    public CredentialsController(ICredentialsManager credentialsManager)
    {
        _credentialsManager = credentialsManager;
    }

    private ICredentialsManager _credentialsManager { get; }

    /// <summary>
    /// The first read triggers InitMapper through LazyMapper; later reads get the same instance.
    /// </summary>
    private static IMapper Mapper => LazyMapper.Value;

    [HttpGet, Route("")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalTenant)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<CredentialInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> GetCredentials([FromQuery] SortAndFindQueryModel? query = null)
    {
        // query defaults to null when no query string is bound; ToQuery is an extension method, so
        // it is still called then and decides what a missing query becomes.
        var result = await _credentialsManager.GetCredentials(query.ToQuery(), UserId);
        return Ok(result);
    }

    [HttpPost, Route("")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PortalTenant)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(CredentialInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> SaveCredentials([FromBody] CredentialSaveRequest request)
    {
        // Mapping parses the string Type with Enum.Parse, which is case-sensitive and throws on a
        // name that is not a CredentialsTypeRequest member, so such input fails here and never
        // reaches Validate.
        var credentialCreateRequest = Mapper.Map<CredentialCreateRequestDto>(request);
        // Validation errors go back as 400 before any manager call, so nothing is stored for an
        // invalid request.
        if (credentialCreateRequest.Validate(out var errors) == false) return BadRequest(errors);

        var credentialInfo = await _credentialsManager.SaveCredential(credentialCreateRequest, UserId);
        return Ok(credentialInfo);
    }

    /// <summary>
    /// The long route constraint means a non-numeric id segment does not match this action at all.
    /// </summary>
    [HttpGet, Route("{credentialId:long}/assign/host")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.PortalTenant)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success",
        typeof(CredentialAssignInfo<HostAssignInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> GetHostAssignCredentialInfo(long credentialId,
        [FromQuery] SortAndFindQueryModel assignQuery)
    {
        // Unlike GetCredentials, assignQuery is not nullable here, and its converted form is
        // passed as the last argument.
        var result = await _credentialsManager.GetHostAssignCredentialInfo(credentialId, UserId, assignQuery.ToQuery());
        return Ok(result);
    }


    /// <summary>
    /// Guest assign info is open to fewer roles than the host variant: PortalTenant is not allowed.
    /// </summary>
    [HttpGet, Route("{credentialId:long}/assign/guest")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PortalAdministrator)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success",
        typeof(CredentialAssignInfo<GuestAssignInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> GetGuestOsAssignCredentialInfo(long credentialId,
        [FromQuery] SortAndFindQueryModel assignQuery)
    {
        var result =
            await _credentialsManager.GetGuestOsAssignCredentialInfo(credentialId, UserId, assignQuery.ToQuery());

        return Ok(result);
    }

    /// <summary>
    /// Takes the same query model as the GET variant beside the body, and returns the same response
    /// shape.
    /// </summary>
    [HttpPost, Route("{credentialId:long}/assign/host")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PortalTenant)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(CredentialAssignInfo<HostAssignInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> AssignHostCredentials(long credentialId, [FromBody] CredentialAssignHostRequest request,
        [FromQuery] SortAndFindQueryModel assignQuery)
    {
        var result = await _credentialsManager.AssignHostCredential(credentialId, request, UserId, assignQuery.ToQuery());
        return Ok(result);
    }

    /// <summary>
    /// Only Administrator may assign guest OS credentials, the narrowest role set of the assign
    /// endpoints.
    /// </summary>
    [HttpPost, Route("{credentialId:long}/assign/guest")]
    [AllowRoles(AccessTokenRole.Administrator)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(CredentialAssignInfo<GuestAssignInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> AssignGuestOsCredentials(long credentialId, [FromBody] CredentialAssignGuestRequest request,
        [FromQuery] SortAndFindQueryModel assignQuery)
    {
        var result = await _credentialsManager.AssignGuestOsCredential(credentialId, request, UserId,
            assignQuery.ToQuery());
        return Ok(result);
    }


    /// <summary>
    /// Neither a credential id nor UserId is passed, so the result depends only on the manager, not
    /// on the caller.
    /// </summary>
    [HttpGet, Route("assign/servicenow")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PortalAdministrator)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success",
        typeof(CredentialAssignInfo<GuestAssignInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> GetAssignCredentialInfo()
    {
        var result = await _credentialsManager.GetServiceNowAssignCredentialInfo();
        return Ok(result);
    }

    /// <summary>
    /// Returns an empty 200; any outcome other than success depends on how the manager reports it.
    /// </summary>
    [HttpDelete, Route("{credentialId:long}")]
    [AllowRoles(AccessTokenRole.Administrator)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success")]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> DeleteCredential(long credentialId)
    {
        await _credentialsManager.DeleteCredential(credentialId, UserId);
        return Ok();
    }

    [HttpPatch, Route("{credentialId:long}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PortalTenant)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(CredentialInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> UpdateCredential(long credentialId, [FromBody] CredentialSaveRequest request)
    {
        // Update reuses the save body type but maps to CredentialUpdateRequestDto, with the same
        // Type parsing and validation rules as SaveCredentials.
        var updateRequest = Mapper.Map<CredentialUpdateRequestDto>(request);
        if (updateRequest.Validate(out var errors) == false) return BadRequest(errors);

        var credentialInfo = await _credentialsManager.UpdateCredential(credentialId, updateRequest, UserId);
        return Ok(credentialInfo);
    }


    /// <summary>
    /// The MapToApiVersion attributes list the same three versions as the class, so this action
    /// answers on each of them.
    /// </summary>
    [HttpPost, Route("checkvbradmin")]
    [MapToApiVersion("2.1")]
    [MapToApiVersion("2.2")]
    [MapToApiVersion("2.3")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PortalTenant)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(bool))]
    [SwaggerResponse(StatusCodes.Status400BadRequest)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [PrivateApi]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> IsVbrAdmin(CheckVbrAdminRequest request)
    {
        // The manager's bool answer is wrapped in a 200 as is, so false is still a successful
        // response.
        var isAdmin = await _credentialsManager.IsVbrAdmin(request, UserId);

        return Ok(isAdmin);
    }

    /// <summary>
    /// objectId identifies the entity whose credentials are listed, not a credential id.
    /// </summary>
    [HttpGet, Route("object/{objectId:long}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PortalAdministrator)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(IEnumerable<EntityCredentialsInfo>))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> GetEntityCredentials(long objectId)
    {
        var result = await _credentialsManager.GetEntityCredentials(objectId, UserId);
        return Ok(result);
    }

    /// <summary>
    /// Builds both request maps. Each turns the string Type into CredentialsTypeRequest and maps
    /// SshKey explicitly, and leaves other members to AutoMapper's name matching. It runs once,
    /// through LazyMapper.
    /// </summary>
    private static IMapper InitMapper()
    {
        return new MapperConfiguration(cfg =>
        {
            cfg.CreateMap<CredentialSaveRequest, CredentialCreateRequestDto>()
                .ForMember(dst => dst.Type,
                    opt => opt.MapFrom(src => Enum.Parse<CredentialsTypeRequest>(src.Type)))
                .ForMember(dst => dst.SshKey,
                    opt => opt.MapFrom(src => src.SshKey));

            cfg.CreateMap<CredentialSaveRequest, CredentialUpdateRequestDto>()
                .ForMember(dst => dst.Type,
                    opt => opt.MapFrom(src => Enum.Parse<CredentialsTypeRequest>(src.Type)))
                .ForMember(dst => dst.SshKey,
                    opt => opt.MapFrom(src => src.SshKey));
        }).CreateMapper();
    }

    /// <summary>
    /// propagate is read from the query string and is false when absent; like the ServiceNow
    /// lookup, this call passes no UserId.
    /// </summary>
    [HttpDelete, Route("object/{objectId:long}")]
    [AllowRoles(AccessTokenRole.Administrator)]
    [AllowLicense(LicenseType.Evaluation, LicenseType.Enterprise, LicenseType.EnterprisePlus)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success")]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Credentials Manager"])]
    public async Task<IActionResult> DeleteEntityCredential(long objectId, [FromQuery] bool propagate)
    {
        await _credentialsManager.DeleteEntityCredentials(objectId, propagate);
        return Ok();
    }

    /// <summary>
    /// ExecutionAndPublication lets only one thread run InitMapper while concurrent first callers
    /// wait for the same instance; if InitMapper throws, Lazy caches that exception and rethrows it
    /// on every later access.
    /// </summary>
    private static readonly Lazy<IMapper> LazyMapper =
        new(InitMapper, LazyThreadSafetyMode.ExecutionAndPublication);
}
