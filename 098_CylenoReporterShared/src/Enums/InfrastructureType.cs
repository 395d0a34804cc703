namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Infrastructure a report, widget or pack belongs to. It is stored by number
    /// (InfrastructureID), so members keep their values: 0 to 10 are the ones the caching service's
    /// client shows, NotDefined is negative so that "less than zero" means "no infrastructure",
    /// and the further names callers check are numbered after 10. A name that differs from another
    /// only in letter case is the same value.
    /// </summary>
    public enum InfrastructureType
    {
        NotDefined = -1,
        EvteTo = 0,
        HyperV = 1,
        All = 2,
        Backup = 3,
        VCloud = 4,
        CloudConnect = 5,
        Endpoint = 6,
        Nutanix = 7,
        CloudPlatformBackup = 8,
        Microsoft365Backup = 9,
        KVM = 10,
        Unknown = 11,
        Common = 12,
        Core = 13,
        LicensingCore = 14,
        Vbr = 15,
        Vbm = 16,
        VBO = 17,
        Ahv = 18,
        Cyleno365 = 19,
        Protect365 = 20,
        VirtualInfrastructure = 21,
        Hyperv = HyperV,
        VBR = Vbr,
        VBM = Vbm,
    }
}
