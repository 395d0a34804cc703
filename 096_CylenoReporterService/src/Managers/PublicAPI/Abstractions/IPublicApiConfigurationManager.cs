using Cyleno.Reporter.Shared.Contracts.PublicAPI;
using Cyleno.Reporter.Shared.DTO.API.Requests.PublicAPI.Configuration;

namespace Cyleno.Reporter.Service.Managers.PublicAPI.Abstractions
{
    /// <summary>
    /// Manager for public API configuration.
    /// </summary>
    public interface IPublicApiConfigurationManager
    {
        /// <summary>
        /// Gets configuration.
        /// </summary>
        /// <returns>
        /// <see cref="IPublicApiConfigurationInfo"/>
        /// </returns>
        Task<IPublicApiConfigurationInfo> GetConfiguration();

        /// <summary>
        /// Sets configuration.
        /// </summary>
        /// <param name="info">
        /// <see cref="SetConfigurationSpecification"/>
        /// </param>
        Task SetConfiguration(SetConfigurationSpecification info);
    }
}
