namespace Utilities
{
    /// <summary>
    /// The values are given explicitly, so the numbers stay stable if they are stored.
    /// </summary>
    public enum BackupRootType : byte
    {
        EnterpriseManager = 0,
        BackupServer = 1,
        Vbm = 2,
        /// <summary>
        /// Names the retriever (106) gives: Server is the Microsoft 365 backup server (Vbm); the
        /// two backup servers for the two hypervisors have no member above, so their stored
        /// numbers are unknown and they take the next free ones.
        /// </summary>
        Server = Vbm,
        Calderex = 3,
        Hyperv = 4,
    }

    public enum HyperVRootType : byte
    {
        SCVMMServer = 0,
        FailOverCluster = 1,
        Host = 2,
        /// <summary>
        /// Names the retrievers (106, 107) give: Scvmm and Server for the SCVMM server, Cluster for
        /// the failover cluster, StandaloneHypervisor for a single host. StandaloneHost has no
        /// member above; its stored number is unknown and it takes the next free one.
        /// </summary>
        Scvmm = SCVMMServer,
        Server = SCVMMServer,
        Cluster = FailOverCluster,
        StandaloneHypervisor = Host,
        StandaloneHost = 3,
    }
}
