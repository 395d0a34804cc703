namespace Utilities
{
    /// <summary>
    /// The values are given explicitly, so the numbers stay stable if they are stored.
    /// </summary>
    public enum BackupRootType : byte
    {
        EnterpriseManager = 0,
        BackupServer = 1,
        Vbm = 2
    }

    public enum HyperVRootType : byte
    {
        SCVMMServer = 0,
        FailOverCluster = 1,
        Host = 2,
        // The Hyper-V retriever's (107) names for the roots above.
        Scvmm = SCVMMServer,
        Cluster = FailOverCluster
    }
}
