/*
 * Names the platform; the data contract serializes each member by name, and Unknown is the zero
 * default.
 */
using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Vbr
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/LogAnalyzer")]
    public enum VbrPlatform
    {
        [EnumMember] Unknown,
        [EnumMember] Windows,
        [EnumMember] Linux
    }
}
