/*
 * Identifies a product version or patch level; the data contract serializes each member by its
 * name, so renaming a member breaks stored or exchanged data.
 */
using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Vbr
{
    /// <summary>
    /// The 38 members use each value from 0 to 37 exactly once, but declaration order differs from
    /// numeric order, so numeric comparisons do not follow the order of the listing.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/LogAnalyzer")]
    public enum VbrVersionId
    {
        [EnumMember] Unknown = 0,
        [EnumMember] Vbr95U3 = 1,
        [EnumMember] Vbr95U3A = 2,
        [EnumMember] Vbr95U4 = 3,
        [EnumMember] Vbr95U4A = 4,
        [EnumMember] Vbr95U4B = 5,
        [EnumMember] Vbr10Rtm = 6,
        [EnumMember] Vbr10GaOrHf1 = 7,
        [EnumMember] Vbr10Hf2 = 8,
        [EnumMember] Vbr10A = 9,
        /// <summary>
        /// 20 and 21 sit after 9, though 10 to 19 are declared further down.
        /// </summary>
        [EnumMember] Vbr10A_NoPatch = 20,
        [EnumMember] Vbr10A_Hf5 = 21,
        [EnumMember] Vbr11Rtm = 10,
        [EnumMember] Vbr11Ga = 11,
        [EnumMember] Vbr11GaNoPatch = 12,
        [EnumMember] Vbr11Cp1 = 13,
        [EnumMember] Vbr11Cp2 = 14,
        [EnumMember] Vbr11Cp2P20210525 = 15,
        [EnumMember] Vbr11A = 16,
        [EnumMember] Vbr11ANoPatch = 17,
        [EnumMember] Vbr11ACp3Stage1 = 18,
        [EnumMember] Vbr11ACp3Stage2 = 19,
        [EnumMember] Vbr11A_Cp4 = 22,
        [EnumMember] Vbr11A_Cp5 = 25,
        [EnumMember] Vbr11A_Cp6 = 31,
        [EnumMember] Vbr12Rtm_NoPatch = 23,
        [EnumMember] Vbr12Ga_NoPatch = 24,
        [EnumMember] Vbr12_Cp1 = 26,
        [EnumMember] Vbr12_Cp2 = 27,
        [EnumMember] Vbr12_Cp3 = 28,
        [EnumMember] Vbr12_1Ga_NoPatch = 29,
        [EnumMember] Vbr12_1_1_NoPatch = 30,
        [EnumMember] Vbr12_1_CP2_NoPatch = 32,
        [EnumMember] Vbr12_2_Ga_NoPatch = 33,
        [EnumMember] Vbr12_3_Ga_NoPatch = 34,
        [EnumMember] Vbr12_3_1_NoPatch = 35,
        [EnumMember] Vbr12_3_2_NoPatch = 37,
        /// <summary>
        /// 36 is declared after 37, so this last member does not carry the highest value.
        /// </summary>
        [EnumMember] Vbr13 = 36
    }
}
