/*
 * Holds the shared constants: defaults for REST, database, retention and logging settings, the
 * database schema name, identifier strings for the platforms, and the REST version header chosen
 * for AWS and Google requests. CollectorConfig uses many of these as its getter defaults, and
 * CollectorDbContext uses the schema and migration table names.
 */
using System;
using System.IO;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Rest;

namespace Collector.ExtPlatform
{
    public static class ConstantsExtPlatform
    {
        public const string ClassesScopeName = "RestApi.Nutanix";

        public const string CollectorVersion = "1.0.0.0";

        /// <summary>
        /// Combines the common application data folder with the company name, the product name and
        /// "Logs\Monitor".
        /// </summary>
        public static string LogsDirectory => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            CompanyName, ProductName,
            "Logs", "Monitor");

        public const int RestTimeoutSecDefault = 600;
        public const int RestRetryTimeLimitMsec = 30000;
        public const int RestRetriesMinimum = 3;
        public const int RestRetryDelayMsec = 500;

        /// <summary>
        /// With 0 minutes, no tolerance window is allowed.
        /// </summary>
        public const int CollectionsDevastationToleranceMinutes = 0;
        public const int InfrastructureMissingToleranceMinutes = 60;
        public const int RetentionPeriod = 180;
        /// <summary>
        /// Equals 300000 ms, which is five minutes.
        /// </summary>
        public const long CollectionsCheckIntervalMsec = 5 * 60 * 1000;

        public const string CompanyName = "Cyleno";
        public const string ProductName = "Cyleno ONE";

        public const string LogFileName = "Collector_ExtP";
        public const string LogsSubdirectoryName = "Collector.ExtP";
        public const string SqlQueryLogName = "SqlQuery";
        /// <summary>
        /// Equals 10485760 bytes, which is 10 MiB. The verbose limit below is ten times larger, at
        /// 104857600 bytes.
        /// </summary>
        public const long FileSizeLimitBytes = 10L * 1024 * 1024;
        public const long FileSizeLimitBytesVerb = 100L * 1024 * 1024;
        public const int FilesCountLimit = 10;
        public const int ArchivesCountLimit = 10;

        /// <summary>
        /// Used both as the default schema and as the in-memory database name in
        /// CollectorDbContext.
        /// </summary>
        public const string DbSchema = "collector.exp";
        public const string DbMigrationTable = "__EFMigrationsHistory";
        public const int DbTimeout = 300;
        public const int DbRetryCount = 5;
        public const int DbRetryDelaySec = 30;
        public const int DbRecordKeyStringLength = 1024;
        public const int DbCollectionAwsServerIdStringLength = 1024;

        public const string AzureProtectedRegions = "true";
        public const string RestHeaderVersion = "x-api-version";

        /// <summary>
        /// Checks thresholds from newest to oldest and returns the first match. For example, 12.5
        /// is not at least 13.0.0 but is at least 12.3.0, so it gets "1.0-rev8". Anything below
        /// 12.0.0 gets "1.0-rev4".
        /// </summary>
        public static RestHeader GetAwsRestVersionHeader(Version vbrVersion)
        {
            if (vbrVersion.CompareRightWay(new Version(13, 0, 0)) >= 0)
                return new RestXApiVersionHeader("1.0-rev11"); //v13
            if (vbrVersion.CompareRightWay(new Version(12, 3, 0)) >= 0)
                return new RestXApiVersionHeader("1.0-rev8");  //v12.3
            if (vbrVersion.CompareRightWay(new Version(12, 0, 0)) >= 0)
                return new RestXApiVersionHeader("1.0-rev7");  //v12.0
            return new RestXApiVersionHeader("1.0-rev4");      //below v12.0
        }

        /// <summary>
        /// A new header object is created on every read.
        /// </summary>
        public static RestHeader GoogleRestVersion => new RestXApiVersionHeader("1.0-rev0");
        
        public static class PlatformsId
        {
            public const string Nutanix = "799a5a3e-ae1e-4eaf-86eb-8a9acc2670e2";
            public const string Azure = "89622f35-9e48-424b-9d52-a74dc03b65c2";
            public const string Aws = "9a8806c7-85c8-4ecd-8eea-f6fde055e802";
            public const string Google = "30d473aa-1164-4842-959a-c80a776f8cb6";
        }
    }
}
