using Cyleno.Reporter.Service.Compatibility;
using Cyleno.Reporter.Shared.DTO.API.Responses.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI.Abstractions
{
    /// <summary>
    /// Manager for public API licensing.
    /// </summary>
    public interface IPublicApiLicenseManager
    {
        /// <summary>
        /// Generates license information.
        /// </summary>
        /// <returns>
        /// <see cref="LicenseInfo"/>
        /// </returns>
        Task<LicenseInfo> GetLicense();
    }
}
