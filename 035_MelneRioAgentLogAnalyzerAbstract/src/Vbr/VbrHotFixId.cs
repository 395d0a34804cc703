/*
 * Identifies a hotfix by a long value; NotSupported (-1) and None (0) are the two values that name
 * no hotfix.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Vbr
{
    public enum VbrHotFixId : long
    {
        NotSupported = -1,
        None = 0,
        /// <summary>
        /// Every member after this one has, as its value, the eight-digit string its name ends
        /// with; this member's value is not taken from its name.
        /// </summary>
        Vbr10Hf2 = 3161,
        Vbr10A_Hf5_P20220304 = 20220304,
        Vbr11CP20210319 = 20210319,
        Vbr11CP20210324 = 20210324,
        Vbr11CP20210401 = 20210401,
        Vbr11CP2_P20210507 = 20210507,
        Vbr11CP2_P20210525 = 20210525,
        Vbr11A_Cp3_P20211123 = 20211123,
        Vbr11A_Cp3_P20211211 = 20211211,
        Vbr11A_Cp4_P20220302 = 20220302,
        Vbr11A_Cp5_P20230227 = 20230227,
        Vbr11A_Cp6_P20240304 = 20240304,
        Vbr12_Cp1_P20230223 = 20230223,
        Vbr12_Cp2_P20230412 = 20230412,
        Vbr12_Cp3_P20230718 = 20230718
    }
}
