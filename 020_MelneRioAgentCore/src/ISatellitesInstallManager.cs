/*
 * Declares asynchronous, cancellable install operations: getting and validating the satellite file
 * sets to run, listing satellite types that need a reinstall, and reinstalling given types.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Core
{
    public interface ISatellitesInstallManager
    {
        Task<List<SatelliteFilesInfo>> GetAndValidateSatellitesToRunAsync(CancellationToken cancel);

        Task<List<SatelliteType>> GetPackagesNeedToReinstallAsync(CancellationToken cancel);

        /// <summary>
        /// The input type matches the reinstall query's result, so that list can be passed straight
        /// in.
        /// </summary>
        Task<List<SatelliteFilesInfo>> ReinstallPackagesAsync(
            List<SatelliteType> typesToInstall,
            CancellationToken cancel);
    }
}
