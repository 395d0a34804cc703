/*
 * Holds data about one package: id, version, size in bytes, name and description.
 */
using System;

namespace MelneRio.Agent.Deployment.Updater.Models;

public class InstalledPackageInfo
{
    public Guid Id { get; set; }
    public PackageVersion Version { get; set; }
    public Int64 SizeBytes { get; set; }
    public String Name { get; set; }
    public String Description { get; set; }
}
