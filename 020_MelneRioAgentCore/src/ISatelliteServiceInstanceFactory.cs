/*
 * Declares a factory that builds a service instance from satellite file information.
 */
using MelneRio.Agent.Configuration.PackageManagement.Models;

namespace MelneRio.Agent.Core
{
    public interface ISatelliteServiceInstanceFactory
    {
        ISatelliteServiceInstance CreateInstance(SatelliteFilesInfo serviceInfo);
    }
}
