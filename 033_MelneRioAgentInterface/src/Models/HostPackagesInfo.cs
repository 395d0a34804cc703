/*
 * Protobuf list of packages on a host, each with a satellite type, a version and a creation date;
 * ToString joins them with "; ".
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public class HostPackagesInfo
{
    [ProtoMember(1)]
    public List<HostPackageInfo> Packages { get; set; } = new List<HostPackageInfo>();

    public override string ToString()
    {
        return "Packages: " + String.Join("; ", Packages);
    }
}

[ProtoContract]
public class HostPackageInfo
{
    [ProtoMember(1)]
    public SatelliteType Type { get; set; }
    
    [ProtoMember(2)]
    public Version Version { get; set; }
    
    /// <summary>
    /// Creation date of the package in UTC
    /// </summary>
    [ProtoMember(3)]
    public DateTime VersionDate { get; set; }

    /// <summary>
    /// The "u" pattern writes a trailing Z without converting, so VersionDate should already hold
    /// UTC.
    /// </summary>
    public override string ToString() => $"{Type}[{Version}-{VersionDate:u}]";
}
