/*
 * Shared constants: the log folder, and the callback property names for database settings, the
 * service account, and deployment task XML split across numbered chunk properties.
 */
using System;
using System.IO;
using System.Linq;

namespace MelneRio.Analytics.SetupExtension
{
    internal static class Constants
    {
        /// <summary>
        /// Resolves to the machine-wide application data folder plus three fixed subfolders.
        /// </summary>
        public static string LogPath { get; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "Cyleno", "Setup", "Temp");

        public static class CallbackProperties
        {
            /// <summary>
            /// Builds a new array on each access, with suffixes 1 through 128 in order. That order
            /// is the one chunks are written and concatenated in.
            /// </summary>
            public static string[] AnalyticsDeploymentTasksXml =>
                Enumerable
                    .Range(1, AnalyticsDeploymentTasksXmlNumber)
                    .Select(i => $"VM_ONE_ANALYTICS_DEPLOYMENT_TASKS_{i}").ToArray();

            /// <summary>
            /// At two bytes per UTF-16 character, one chunk holds 32,768 ordinary characters. All
            /// 128 chunks together hold 8 MiB, about 4.19 million characters.
            /// </summary>
            public static readonly int AnalyticsDeploymentTasksXmlChunkSizeBytes = 64 * 1024;
            public static readonly int AnalyticsDeploymentTasksXmlNumber = 128;
            public static string IsInitializing = "VM_ONE_ANALYTICS_DEPLOYMENT_TASKS_INITIALIZING";

            public static class DbConnectionParameters
            {
                public const string ConnectionType = "VM_MN_SQL_AUTHENTICATION";
                public const string Address = "VM_MN_SQL_SERVER";
                public const string DatabaseName = "VM_MN_SQL_DATABASE";
                public const string UserName = "VM_MN_SQL_USER";
                public const string Password = "VM_MN_SQL_PASSWORD";
                public const string TrustCertificate = "VM_MN_TRUST_SQL_CERTIFICATE";
            }

            public static class ServiceParameters
            {
                public const string UserName = "VM_MN_SERVICEACCOUNT";
                public const string Password = "VM_MN_SERVICEPASSWORD";
            }
        }
    }
}
