using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Service.Utilities.Licensing.Dtos;
using Cyleno.Reporter.Service.Utilities.Licensing.Extensions;
using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using MelneRio.Enums;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// The licence the service works under is the Monitor's (its licensing service, asked with the service's own
/// token): with no licence installed, or a free one, the service runs in free mode (the Community edition);
/// otherwise in the Full edition. The support of the service's files ends when the licence's support does.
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
        var license = await _licenseAccessor.GetLicenseInfo(useServiceToken: true);
        var settings = new LicenseSettings { IsFreeMode = license == null || license.Type == MelneRioLicenseType.Free };
        return new LicenseInfo
        {
            MelneRioLicenseEdition = settings.CalculateMelneRioLicenseEdition(),
            DllSupportExpirationDate = license?.SupportExpirationDate
        };
    }
}
