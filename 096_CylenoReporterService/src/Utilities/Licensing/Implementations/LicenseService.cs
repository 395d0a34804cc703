using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Service.Utilities.Licensing.Dtos;
using Cyleno.Reporter.Service.Utilities.Licensing.Extensions;
using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using MelneRio.Enums;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// The licence the service works under is the Monitor's (its licensing service, asked with the service's own
/// token): under a free licence the service runs in free mode (the Community edition), under any other in the Full
/// edition; with no licence installed it refuses. The support of the service's files ends when the licence's
/// support does.
/// </summary>
public class LicenseService : ILicenseService
{
    private readonly IMonitorLicenseAccessor _licenseAccessor;

    public LicenseService(IMonitorLicenseAccessor licenseAccessor)
    {
        _licenseAccessor = licenseAccessor;
    }

    public async Task<LicenseInfo> GetLicenseInfo(CancellationToken cancellationToken)
    {
        var license = await _licenseAccessor.GetLicenseInfo(useServiceToken: true)
                      ?? throw new IncompatibleLicenseException("No license is installed in the monitoring service");
        var settings = new LicenseSettings { IsFreeMode = license.Type == MelneRioLicenseType.Free };
        return new LicenseInfo
        {
            MelneRioLicenseEdition = settings.CalculateMelneRioLicenseEdition(),
            DllSupportExpirationDate = license.SupportExpirationDate
        };
    }
}
