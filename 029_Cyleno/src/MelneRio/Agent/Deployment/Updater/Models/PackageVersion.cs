/*
 * Carries the parts of a package version: an integer epoch plus release, value and version
 * strings.
 */
using System;

namespace MelneRio.Agent.Deployment.Updater.Models;

public class PackageVersion
{
    public Int32 Epoch { get; set; }
    public String Release { get; set; }
    public String Value { get; set; }
    public String Version { get; set; }
}
