/*
 * Descriptor format versions; V1, numerically 1, is the only one.
 */
namespace MelneRio.Agent.Deployment.Distribution.Models;

public enum DistributionPackageVersionDescriptorVersion
{
    V1 = 1
}
