namespace DataSets
{
    /// <summary>
    /// Infrastructure an object type belongs to: the numbers are DataSetViObject's
    /// InfrastructureId (0 none, 2 vSphere objects, 3 backup server, 4 vCloud, 7 the backup
    /// enterprise manager). The reporter (010) also names an enterprise manager's backup and
    /// cloud parts and VBCloud, which have no number in this tree and take free ones.
    /// </summary>
    public enum Infrastructures
    {
        Undefined = 0,
        VirtualInfrastructure = 2,
        Virtual = VirtualInfrastructure,
        BackupServer = 3,
        Cloud = 4,
        EnterpriseManagerBackup = 5,
        EnterpriseManagerCloud = 6,
        EnterpriseManager = 7,
        VBCloud = 8,
    }
}
