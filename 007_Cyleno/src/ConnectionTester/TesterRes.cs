namespace ConnectionTester
{
    /// <summary>
    /// The tester's error texts (its resource file is missing from the tree): one per root type tested, and one per
    /// version or product mismatch.
    /// </summary>
    internal static class TesterRes
    {
        internal static string IDS_GENERAL_ERROR_SCVMM { get { return "Failed to connect to the SCVMM server."; } }

        internal static string IDS_GENERAL_ERROR_HOST { get { return "Failed to connect to the Hyper-V host."; } }

        internal static string IDS_GENERAL_ERROR_CLUSTER { get { return "Failed to connect to the Hyper-V failover cluster."; } }

        internal static string IDS_INCOMPATABLE_VER { get { return "Installed version of SCVMM Admin Console is not compatible with existing SCVMM Server."; } }

        internal static string IDS_GENERAL_ERROR_BACKUP_SERVER { get { return "Failed to connect to the backup server."; } }

        internal static string IDS_GENERAL_ERROR_BACKUP_ENTERPRISE { get { return "Failed to connect to the backup enterprise manager."; } }

        internal static string IDS_INVALID_BACKUP { get { return "Specified server is not a supported backup server."; } }

        internal static string IDS_INVALID_EM { get { return "Specified server is not a supported backup enterprise manager."; } }
    }
}
