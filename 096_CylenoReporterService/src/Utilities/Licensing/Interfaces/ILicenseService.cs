using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Service.Utilities.Licensing.Dtos;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

/// <summary>
/// The installed licence, as LicenseInformationServiceFacade reads it once the service's signatures are
/// valid.
/// </summary>
public interface ILicenseService
{
    Task<LicenseInfo> GetLicenseInfo(CancellationToken cancellationToken);
}
