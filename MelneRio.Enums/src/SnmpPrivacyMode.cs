namespace MelneRio.Enums
{
    /// <summary>
    /// Privacy (encryption) of SNMP v3 traps (numbers as in MelneRio.Proto.SnmpPrivacyMode).
    /// </summary>
    public enum SnmpPrivacyMode
    {
        None = 0,
        Des = 1,
        Aes128 = 2,
        Aes192 = 3,
        Aes256 = 4,
        TripleDes = 5,
    }
}
