/*
 * Lets an MVC action run only when the current license type is one of the types listed on the
 * attribute. The attribute is a TypeFilterAttribute, so the framework builds the inner filter
 * itself. It takes ILicenseInformationService from dependency injection and the reason and license
 * types from Arguments, in constructor order. When every license type is allowed, the license
 * lookup is skipped. Otherwise a license that is not listed throws IncompatibleLicenseException
 * before next() is reached.
 */
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.WebApiService.Filters;

using Microsoft.AspNetCore.Mvc.Filters;
using System.Threading.Tasks;

public class AllowLicenseAttribute : TypeFilterAttribute
{
    public AllowLicenseAttribute(params LicenseType[] licenseTypes)
        : base(typeof(AllowLicenseAttributeImpl))
    {
        // The empty reason makes the filter fall back to its built-in message, because
        // IsNullOrWhiteSpace is true for it.
        Arguments = new object[] { string.Empty, licenseTypes };
    }

    public AllowLicenseAttribute(string reason, params LicenseType[] licenseTypes)
        : base(typeof(AllowLicenseAttributeImpl))
    {
        Arguments = new object[] { reason, licenseTypes };
    }
    
    /// <summary>
    /// All values of the enum, read once and used to tell whether the attribute restricts anything
    /// at all.
    /// </summary>
    private static readonly LicenseType[] LicenseTypes = Enum.GetValues<LicenseType>();

    private class AllowLicenseAttributeImpl : IAsyncActionFilter
    {
        private readonly ILicenseInformationService _licenseInformationService;
        private readonly string _errorMessage;
        private readonly LicenseType[] _availableLicenseTypes;

        public AllowLicenseAttributeImpl(ILicenseInformationService licenseInformationService, string errorMessage, LicenseType[] licenseTypes)
        {
            _licenseInformationService = licenseInformationService;
            _errorMessage = errorMessage;
            _availableLicenseTypes = licenseTypes;
        }

        public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            // Except yields the license types missing from the allowed list. If the attribute
            // lists every LicenseType value, nothing is left, and the service is never called.
            var canUseConcreteLicences = LicenseTypes.Except(_availableLicenseTypes).Any();
            if (canUseConcreteLicences)
            {
                // Passing RequestAborted lets the lookup be cancelled together with the request.
                var licenseInfo = await _licenseInformationService.GetLicenseInfo(context.HttpContext.RequestAborted);
                var licenseType = licenseInfo.LicenseType;

                if (!_availableLicenseTypes.Contains(licenseType))
                {
                    // Throwing here keeps the action from running. A custom reason replaces the
                    // default message only when it holds non-whitespace text.
                    throw new IncompatibleLicenseException(
                        string.IsNullOrWhiteSpace(_errorMessage) 
                         ? $"This method is not available when using Cyleno ONE {GetLicenseEditionAsText(licenseType)}. Install a paid license to unlock the functionality." 
                         : _errorMessage
                    );
                }
            }

            await next();
        }
        /// <summary>
        /// Values not matched below, including any added to the enum later, read as "unknown
        /// license".
        /// </summary>
        private static string GetLicenseEditionAsText(LicenseType licenseType)
        {
            return licenseType switch
            {
                LicenseType.Full => "paid license",
                LicenseType.Free => "Community edition",
                LicenseType.DisasterRecovery => "Cyleno Disaster Recovery Orchestrator edition",
                _ => "unknown license"
            };
        }
    }
}
