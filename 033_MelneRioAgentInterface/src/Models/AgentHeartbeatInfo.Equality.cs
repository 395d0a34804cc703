namespace MelneRio.Agent.Interface.Models
{
    public partial class AgentHeartbeatInfo
    {
        public partial class SatelliteRemoved
        {
            /// <summary>
            /// Equality and the hash both use only SatelliteId, so two removals of the same
            /// satellite are equal whatever else they carry.
            /// </summary>
            public bool Equals(SatelliteRemoved? other) => other is not null && SatelliteId.Equals(other.SatelliteId);

            public override bool Equals(object obj) => Equals(obj as SatelliteRemoved);

            public override int GetHashCode() => SatelliteId.GetHashCode();
        }
    }
}
