/*
 * Holds the shared constants of the SSRS client: path and name rules, folder and data source
 * names, error texts, connection-string property rewrites, SOAP endpoint paths, render format file
 * extensions and item type names. Every member is const or static readonly, so values are read
 * directly with no setup.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.SsrsClient
{
    public static class Constants
    {
        public const string PathSeparator = "/";

        public static readonly char ConnectionStringPropertyDelim = ';';

        public static readonly char[] SpecialSymbols =
        {
            '.', ',', '=', ' ', '+', ':', '<', '>', ';', '$', '/', '@', '*', '|', '?', '&'
        };

        public static readonly char[] EscapeSymbols =
        {
            '\'', '\"', '\\', '\0', '\a', '\b', '\f', '\n', '\r', '\t', '\v'
        };

        /// <summary>
        /// Union keeps the first sequence's order and drops repeats; the two sets share no
        /// character, so the array holds all 27 symbols, the 16 special ones first.
        /// </summary>
        public static readonly char[] UnacceptableSymbols = SpecialSymbols.Union(EscapeSymbols).ToArray();

        public const string ReporterFolderName = "Cyleno ONE Reporter";
        public const string ReportsFolderName = "Reports";

        public const string DatasourceName = "dsoCylenoReporter";
        public const string DataSourceFolderName = "Data Sources";
        public const string ExternalDatasourcePrefix = "dsoExt";

        public const string InvalidVersionFormat = "Failed to connect to the SQL Server Reporting Services (SSRS) server. The SSRS version has invalid format.";
        public const string NotSupportedVersion = "Failed to connect to the SQL Server Reporting Services (SSRS) server. The SSRS 2012 or later is required.";

        /// <summary>
        /// Keys match ignoring case in the invariant culture, so "application intent" finds the
        /// same entry as "Application Intent". The last entry differs from the rest: it maps a
        /// whole pair, "Encrypt=Strict" to "Encrypt=True", rather than only a property name.
        /// </summary>
        public static readonly IDictionary<string, string> PropertyMapping = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
        {
            {"Application Intent", "ApplicationIntent"},
            {"Connect Retry Count", "ConnectRetryCount"},
            {"Connect Retry Interval", "ConnectRetryInterval"},
            {"Pool Blocking Period", "PoolBlockingPeriod"},
            {"Multiple Active Result Sets", "MultipleActiveResultSets"},
            {"Multi Subnet Failover", "MultiSubnetFailover"},
            {"Transparent Network IP Resolution", "TransparentNetworkIPResolution"},
            {"Trust Server Certificate", "TrustServerCertificate"},
            {"Encrypt=Strict", "Encrypt=True"},
        };

        /// <summary>
        /// The comparer makes "Command Timeout" a member as well.
        /// </summary>
        public static readonly ISet<string> NotSupportedProperties = new HashSet<string>(
            new[]
            {
                "command timeout"
            }, StringComparer.InvariantCultureIgnoreCase);
    }

    public static class ReportRenderConstants
    {
        public const string ReportingJob = "ReportingJob";
        public const string LicenseReportingJob = "License Usage Reporting Job";
        /// <summary>
        /// Both endpoint names begin with a slash, the same character as PathSeparator.
        /// </summary>
        public const string ReportServiceName = "/ReportService2010.asmx";
        public const string ReportExecutionName = "/ReportExecution2005.asmx";

        /// <summary>
        /// Two formats share each Office extension: Excel and ExcelImagesOnly both give ".xlsx",
        /// and the Word pair both give ".docx". Reading an unlisted format through the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public static readonly IDictionary<ReportRenderFormats, string> ReportFormatExtension = new Dictionary<ReportRenderFormats, string>
        {
            {ReportRenderFormats.CsvData, ".csv"},
            {ReportRenderFormats.PortableDocumentFormat, ".pdf"},
            {ReportRenderFormats.Xml, ".xml"},
            {ReportRenderFormats.WordDocument, ".docx"},
            {ReportRenderFormats.Excel, ".xlsx"},
            {ReportRenderFormats.ExcelImagesOnly, ".xlsx"},
            {ReportRenderFormats.WordImagesOnly, ".docx"},
        };

        /// <summary>
        /// Device-info XML with the Toolbar setting turned off.
        /// </summary>
        public const string DeviceInfo = @"<DeviceInfo><Toolbar>False</Toolbar></DeviceInfo>";
    }

    /// <summary>
    /// Item type names kept as plain strings rather than an enum.
    /// </summary>
    public class ItemType
    {
        public const string Unknown = "Unknown";
        public const string Folder = "Folder";
        public const string Report = "Report";
        public const string Resource = "Resource";
        public const string LinkedReport = "LinkedReport";
        public const string DataSource = "DataSource";
        public const string Model = "Model";
    }
}
