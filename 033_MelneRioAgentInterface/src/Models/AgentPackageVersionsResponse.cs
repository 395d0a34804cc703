/*
 * Protobuf-net contract listing package versions, each with a satellite type, a Version and a
 * version date.
 */
namespace MelneRio.Agent.Interface.Models
{
    [ProtoContract]
    public class AgentPackageVersionsResponse
    {
        [ProtoContract]
        public class PackageVersionInfo
        {
            [ProtoMember(1)]
            public SatelliteType Type { get; init; }

            [ProtoMember(2)]
            public Version Version { get; init; } = null!;

            [ProtoMember(3)]
            public DateTime VersionDate { get; init; } = default;

            public override string ToString()
            {
                // Renders as Type[Version-Date], the date in the "u" universal sortable format.
                return $"{Type}[{Version}-{VersionDate:u}]";
            }
        }

        [ProtoMember(1)]
        public List<PackageVersionInfo> Packages { get; init; } = new List<PackageVersionInfo>();

        public override string ToString()
        {
            // Comma-joins each package's ToString with no spaces; an empty list gives "Packages:
            // ".
            return $"Packages: {string.Join(",", Packages)}";
        }
    }
}
