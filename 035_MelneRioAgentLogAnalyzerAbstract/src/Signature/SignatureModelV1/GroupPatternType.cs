/*
 * Names how a group of signature patterns is combined: as an ordered sequence, all together (And)
 * or any one (Or).
 */
using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
    /// <summary>
    /// Unnumbered members take 0, 1 and 2 in declaration order.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/LogAnalyzer.Signatures.SignatureModel")]
    public enum GroupPatternType
    {
        [EnumMember] Ordered,
        [EnumMember] And,
        [EnumMember] Or
    }
}
