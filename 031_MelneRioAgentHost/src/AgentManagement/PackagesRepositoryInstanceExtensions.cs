using MelneRio.Agent.Configuration.PackageManagement;
using MelneRio.Agent.Configuration.PackageManagement.Models;

namespace MelneRio.Agent.Host.AgentManagement;

internal static class PackagesRepositoryInstanceExtensions
{
    /// <summary>
    /// Stores a copy of a package file read elsewhere (the master agent's repository) in the repository, through
    /// its upgrade path: the package is checked as any upgrade is, and a newer one replaces the stored one.
    /// </summary>
    public static async Task<PackageFileInfo> SavePackageAsync(this PackagesRepositoryInstance repository,
        PackageFileInfo package, CancellationToken cancel)
    {
        await using var stream = File.OpenRead(package.PackageFileName);
        return await repository.UpgradePackageAsync(stream, false, _ => { }, cancel);
    }
}
