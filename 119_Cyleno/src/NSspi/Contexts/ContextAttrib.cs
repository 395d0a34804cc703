namespace NSspi.Contexts
{
    /// <summary>
    /// The requirements a client context asks of the security exchange (the ISC_REQ_* flags).
    /// </summary>
    [System.Flags]
    public enum ContextAttrib
    {
        MutualAuth = 0x2,
        ReplayDetect = 0x4,
        SequenceDetect = 0x8,
        Confidentiality = 0x10,
        Integrity = 0x10000,
    }
}
