/*
 * Blocks actions when the license signature check has failed. For each action it fetches license
 * information and throws IncompatibleLicenseException with the failure message, unless an
 * IgnoreSignatureAttribute appears among the action's filter descriptors, which also cover
 * controller and global filters.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using System.Linq;

namespace Cyleno.Reporter.WebApiService.Filters;

public class CheckSignatureAttribute() : TypeFilterAttribute(typeof(CheckSignatureFilterImpl))
{
    private class CheckSignatureFilterImpl(ILicenseInformationService licenseInformationService) : IAsyncActionFilter
    {
        private readonly ILicenseInformationService _licenseInformationService = licenseInformationService;

        public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            bool ignoreSignature = context.ActionDescriptor.FilterDescriptors.Any(f => f.Filter is IgnoreSignatureAttribute);
            // License info is fetched even for ignored actions.
            Shared.Infos.OperationModeInformation license = await _licenseInformationService.GetLicenseInfo(context.HttpContext.RequestAborted);
            if (!license.SignatureCheckSuccessed && !ignoreSignature)
                throw new IncompatibleLicenseException(license.SignatureCheckFailMessage);
            await next();
        }
    }
}
