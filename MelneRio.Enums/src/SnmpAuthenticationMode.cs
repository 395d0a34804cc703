namespace MelneRio.Enums
{
    /// <summary>
    /// Authentication of SNMP v3 traps (numbers as in MelneRio.Proto.SnmpAuthenticationMode).
    /// </summary>
    public enum SnmpAuthenticationMode
    {
        None = 0,
        Md5 = 1,
        Sha1 = 2,
        Sha256 = 3,
        Sha384 = 4,
        Sha512 = 5,
    }
}
