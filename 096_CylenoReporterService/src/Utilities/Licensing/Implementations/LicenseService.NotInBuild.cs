using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Service.Utilities.Licensing.Dtos;
using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// The licence is the Monitor's (its licensing service); it is read only behind the signature check, which
/// refuses in this build, so no job reaches it.
/// </summary>
public class LicenseService : ILicenseService
{
    public Task<LicenseInfo> GetLicenseInfo(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
}
