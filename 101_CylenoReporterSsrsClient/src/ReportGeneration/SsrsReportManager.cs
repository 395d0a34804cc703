/*
 * Manages report and data source items on a report server through the ReportService2010 SOAP
 * client. The constructor checks the settings, derives a per-machine folder tree for reports and
 * data sources, and creates any missing folders one level at a time. Publishing encodes the
 * template text as UTF-8 and keeps an existing report whose stored definition is identical;
 * otherwise it replaces the report and points each of its non-external data sources at the shared
 * data source. SetDataSource creates or updates the shared data source first, but only for full
 * reports. A static lock serializes publishing across all instances, and server info lookups and
 * connection tests fall back to defaults or false on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Text;
using Serilog;
using Cyleno.Reporter.SsrsClient.ReportRendering;
using Cyleno.Reporter.SsrsClient.ReportService2010;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.StructuredLogging;
using DataSource = Cyleno.Reporter.SsrsClient.ReportService2010.DataSource;
using Warning = Cyleno.Reporter.SsrsClient.ReportService2010.Warning;

namespace Cyleno.Reporter.SsrsClient.ReportGeneration
{
    public class SsrsReportManager : IDisposable
    {
        private static readonly ILogger Logger = LogProvider.GetLogger();

        /// <summary>
        /// Static, so publishing from several managers runs one report at a time, including the
        /// shared data source refresh.
        /// </summary>
        private static readonly object LockReportProcessing = new object();

        /// <summary>
        /// Created once in the constructor and released by Dispose.
        /// </summary>
        private readonly ReportingService2010 _reportingService;
        private readonly ReportServerSettingsDto _reportingSettingsDto;
        public string DataSourceDirectory { get; }
        public string ReportsDirectory { get; }

        /// <summary>
        /// Throws ArgumentException when the service is disabled or the URI is empty. These errors,
        /// and any server error during folder setup, are logged with the URI and rethrown, so
        /// construction succeeds only when both folders exist or were created.
        /// </summary>
        public SsrsReportManager(ReportServerSettingsDto settingsDto)
        {
            try
            {
                if (!settingsDto.ReportServiceEnabled)
                    throw new ArgumentException("SSRS service is disabled");

                if (string.IsNullOrEmpty(settingsDto.SsrsUri))
                    throw new ArgumentException("SSRS url is not be null or empty");


                _reportingSettingsDto = settingsDto;

                var userSubDirectory = _reportingSettingsDto.ReporterMachineName;
                // Each reporter machine gets its own subtree under the fixed base folder, e.g.
                // machine PC1 gives .../PC1/Reports and .../PC1/Data Sources.
                var baseDirectory = $"/Cyleno ONE Reporter/{userSubDirectory}";
                ReportsDirectory = $"{baseDirectory}/Reports";
                DataSourceDirectory = $"{baseDirectory}/Data Sources";

                // The settings give the timeout in seconds and the client expects milliseconds, so
                // 60 becomes 60000. The service endpoint is appended to the configured server URI.
                _reportingService = new ReportingService2010
                {
                    Url = _reportingSettingsDto.SsrsUri + "//ReportService2010.asmx",
                    Credentials = CredentialUtils.CredentialFromSettings(_reportingSettingsDto),
                    Timeout = _reportingSettingsDto.SsrsTimeoutSec * 1000
                };
                if (!IsExist("Folder", ReportsDirectory))
                    CreateDirectory(ReportsDirectory);
                if (!IsExist("Folder", DataSourceDirectory))
                    CreateDirectory(DataSourceDirectory);
            }
            catch (Exception exception)
            {
                Logger.Error(exception, "Cannot connect to SSRS server \"{SettingsDtoSsrsUri}\"", settingsDto.SsrsUri);
                throw;
            }
        }

        /// <summary>
        /// Publishes under the sub report key as given, without escaping and without refreshing the
        /// shared data source. An empty template is logged and returns an empty string instead of a
        /// server path.
        /// </summary>
        public string PublishSubReport(string reportPackName, string subReportKey, string reportData, SqlConnectionDto sqlConnectionDto)
        {
            if (string.IsNullOrEmpty(reportData))
            {
                Logger.Error("Sub report template is empty \"{SubReportKey}\" report pack name \"{ReportPackName}\"", subReportKey, reportPackName);
                return string.Empty;
            }

            return Publish(subReportKey, reportData, sqlConnectionDto, refreshDataSource: false);
        }

        /// <summary>
        /// Builds the item name from the template, report and user names, then publishes with a
        /// data source refresh. Returns the full server path, or an empty string when the template
        /// is empty.
        /// </summary>
        public string Publish(string reportPackName, string reportTemplateName, string reportName, string username, string reportData, SqlConnectionDto sqlConnectionDto)
        {
            if (string.IsNullOrEmpty(reportData))
            {
                Logger.Error("Report template is empty \"{ReportTemplateName}\" report pack name \"{ReportPackName}\" report name \"{ReportName}\" username \"{Username}\"", reportTemplateName, reportPackName, reportName, username);
                return string.Empty;
            }
            var reportServerItemName = MakeReportServerItemName(reportTemplateName, reportName, username);
            return Publish(reportServerItemName, reportData, sqlConnectionDto, refreshDataSource: true);
        }

        private string Publish(string reportServerItemName, string reportData, SqlConnectionDto sqlConnectionDto, bool refreshDataSource)
        {
            lock (LockReportProcessing)
            {
                // Only full reports refresh the shared data source, so its connection matches
                // sqlConnectionDto before new reports are bound to it.
                if (refreshDataSource)
                {
                    SetDataSource("dsoCylenoReporter", sqlConnectionDto);
                }
                // Encoded up front for CreateCatalogItem; the same encoder decodes the stored
                // definition for the comparison below.
                var utf8Encode = new UTF8Encoding();
                var charArray = reportData.ToCharArray();
                var reportDefinition = utf8Encode.GetBytes(charArray, 0, charArray.Length);

                var reportServerNameWithPath = ReportsDirectory + "/" + reportServerItemName;
                var needCreateReport = true;

                // An existing report whose text matches exactly under ordinal comparison is left
                // as is, and its data sources are not rebound. A report with different text is
                // deleted and recreated.
                if (IsExist("Report", reportServerNameWithPath))
                {
                    var data = _reportingService.GetItemDefinition(reportServerNameWithPath);
                    var definition = utf8Encode.GetString(data);

                    if (!string.Equals(reportData, definition, StringComparison.Ordinal))
                    {
                        _reportingService.DeleteItem(reportServerNameWithPath);
                    }
                    else
                    {
                        needCreateReport = false;
                    }
                }

                if (needCreateReport)
                {
                    // Created in ReportsDirectory with the overwrite flag set and no extra
                    // properties. Server warnings, which may be null, are logged one by one.
                    _reportingService.CreateCatalogItem("Report",
                        reportServerItemName,
                        ReportsDirectory,
                        true,
                        reportDefinition,
                        new Property[0],
                        out var warnings);
                    foreach (Warning warning in warnings ?? new Warning[0])
                    {
                        Logger.Warn($"ObjectName:'{warning.ObjectName}', ObjectType:'{warning.ObjectType}', Severity:'{warning.Severity}', Code:'{warning.Code}', Message:'{warning.Message}'");
                    }

                    // Every data source of the new report is pointed at the shared data source,
                    // except those whose names start with "dsoExt" and those that already
                    // reference it. SetItemDataSources is called only if at least one was changed.
                    var refCommonDS = new DataSourceReference
                    {
                        Reference = $"{DataSourceDirectory}/dsoCylenoReporter"
                    };

                    DataSource[] dataSources = _reportingService.GetItemDataSources(reportServerNameWithPath);
                    var needSaveDataSources = false;
                    foreach (var dataSource in dataSources)
                    {
                        if (dataSource.Name.StartsWith("dsoExt"))
                            continue;

                        if (dataSource.Item is DataSourceReference reference && refCommonDS.Reference == reference.Reference)
                            continue;

                        dataSource.Item = refCommonDS;
                        needSaveDataSources = true;
                    }

                    if (needSaveDataSources)
                    {
                        _reportingService.SetItemDataSources(reportServerNameWithPath, dataSources);
                    }

                }
                return reportServerNameWithPath;
            }
        }

        /// <summary>
        /// Reads edition and version from the server info header. It falls back to edition Unknown
        /// and version 2008.0 when the header is absent or reading it throws. The version alone
        /// falls back when its string is empty or unparsable, and the edition alone when it is not
        /// a known enum name.
        /// </summary>
        public ReportServerInfo GetReportServerInfo()
        {
            try
            {
                if (_reportingService?.ServerInfoHeaderValue != null)
                {
                    var serverInfo = _reportingService.ServerInfoHeaderValue;

                    var ssrsVersion = !string.IsNullOrEmpty(serverInfo.ReportServerVersionNumber)
                                      && Version.TryParse(serverInfo.ReportServerVersionNumber, out var parsedSsrsVersion)
                        ? parsedSsrsVersion
                        : null;
                    if (ssrsVersion == null)
                    {
                        Logger.Warn($"Failed to connect to the SQL Server Reporting Services (SSRS) server. The SSRS version has invalid format.");
                    }

                    var ssrsEdition = Enum.TryParse<ReportServerEdition>(serverInfo.ReportServerEdition, out var parsedSsrsEdition)
                        ? parsedSsrsEdition
                        : ReportServerEdition.Unknown;

                    return new ReportServerInfo
                    {
                        Edition = ssrsEdition,
                        Version = ssrsVersion ?? new Version(2008, 0)
                    };
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            return new ReportServerInfo
            {
                Edition = ReportServerEdition.Unknown,
                Version = new Version(2008, 0)
            };
        }

        /// <summary>
        /// Reads any existing definition, overwrites its connection fields, then either updates it
        /// in place or creates a new item named dataSourceName in DataSourceDirectory with
        /// overwrite off.
        /// </summary>
        public void SetDataSource(string dataSourceName, SqlConnectionDto sqlConnectionDto)
        {
            var dataSourceDefinitionPath = DataSourceDirectory + "/" + dataSourceName;
            var originalData = GetDataSource(dataSourceDefinitionPath);
            var dataSourceAlreadyExist = originalData != null;
            originalData = CreateOrUpdateDataSourceDefinition(sqlConnectionDto, originalData);

            if (dataSourceAlreadyExist)
            {
                _reportingService.SetDataSourceContents(dataSourceDefinitionPath, originalData);
            }
            else
            {
                var dataSource = new DataSource();
                dataSource.Name = dataSourceName;
                dataSource.Item = originalData;
                _reportingService.CreateDataSource(dataSourceName, DataSourceDirectory, false, originalData, null);
            }
        }

        /// <summary>
        /// Returns null when no DataSource item exists at the path. If the item exists but its
        /// contents cannot be read, it is deleted and null is returned, so SetDataSource creates it
        /// again.
        /// </summary>
        private DataSourceDefinition GetDataSource(string dataSourcePath)
        {
            if (IsExist("DataSource", dataSourcePath))
            {
                try
                {
                    return _reportingService.GetDataSourceContents(dataSourcePath);
                }
                catch (Exception)
                {
                    _reportingService.DeleteItem(dataSourcePath);
                }
            }

            return null;
        }

        /// <summary>
        /// Tests a definition built from sqlConnectionDto without saving it. A failed test logs the
        /// server's message and an exception is logged as a warning; both give false.
        /// </summary>
        public bool TestDataSource(SqlConnectionDto sqlConnectionDto)
        {
            var definition = CreateOrUpdateDataSourceDefinition(sqlConnectionDto);
            try
            {
                if (!_reportingService.TestConnectForDataSourceDefinition(definition, definition.UserName, definition.Password, out var reportResults))
                {
                    Logger.Warn(reportResults);
                    return false;
                }
            }
            catch (Exception e)
            {
                Logger.Warn(e, "An error occurred while trying to test connection");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the SQL extension, the converted connection string and stored credentials. With
        /// integrated security the account from the server settings is stored as Windows
        /// credentials; otherwise the SQL login from sqlConnectionDto is used. A passed-in
        /// definition is changed and returned as the same object.
        /// </summary>
        private DataSourceDefinition CreateOrUpdateDataSourceDefinition(SqlConnectionDto sqlConnectionDto, DataSourceDefinition original = null)
        {
            var definition = original ?? new DataSourceDefinition();
            definition.Extension = "SQL";
            definition.ConnectString = ToLegacyConnectionString(sqlConnectionDto.ConnectionString);
            definition.WindowsCredentials = sqlConnectionDto.IntegratedSecurity;
            definition.CredentialRetrieval = CredentialRetrievalEnum.Store;

            if (sqlConnectionDto.IntegratedSecurity)
            {
                definition.UserName = _reportingSettingsDto.Username;
                definition.Password = _reportingSettingsDto.Password;
            }
            else
            {
                definition.UserName = sqlConnectionDto.Username;
                definition.Password = sqlConnectionDto.Password;
            }
            return definition;
        }

        /// <summary>
        /// Replaces each character found in Constants.UnacceptableSymbols with an underscore.
        /// </summary>
        private static string EscapeString(string value)
        {
            return new string(value.Select(c =>
                     Constants.UnacceptableSymbols.Contains(c) ? '_' : c
                 )
                 .ToArray());
        }

        /// <summary>
        /// Joins the escaped non-empty parts with underscores and drops the report name when it
        /// equals the template name. Template "Sales", report "Sales", user "bob" gives
        /// "Sales_bob"; report "Q1" instead gives "Sales_Q1_bob". Three empty parts throw.
        /// </summary>
        private static string MakeReportServerItemName(string templateName, string reportName, string username)
        {
            var itemName = new List<string>(3);
            if (!string.IsNullOrEmpty(templateName))
            {
                itemName.Add(EscapeString(templateName));
            }
            if (!string.IsNullOrEmpty(reportName) && !string.Equals(templateName, reportName, StringComparison.Ordinal))
            {
                itemName.Add(EscapeString(reportName));
            }
            if (!string.IsNullOrEmpty(username))
            {
                itemName.Add(EscapeString(username));
            }
            if (!itemName.Any())
                throw new InvalidOperationException("Cannot create SSRS item key. Please contact Cyleno Customer Support");

            return string.Join("_", itemName);
        }

        /// <summary>
        /// Compares the type string the server reports for the path with the expected type, such as
        /// "Folder", "Report" or "DataSource".
        /// </summary>
        private bool IsExist(string type, string path)
        {
            return _reportingService.GetItemType(path) == type;
        }

        /// <summary>
        /// Walks the path from the root one segment at a time, creating missing folders and
        /// accepting existing ones; a segment taken by a non-folder item throws. For "/A/B" it
        /// checks "/A" under parent "/", then "/A/B" under parent "/A".
        /// </summary>
        private void CreateDirectory(string path)
        {
            Logger.Info($"Creating SSRS directory '{path}'");
            var subPath = path.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
            var newPathBuilder = new StringBuilder();
            foreach (var folder in subPath)
            {
                var subBasePathLen = newPathBuilder.Length;
                var subBasePath = subBasePathLen == 0 ? "/" : newPathBuilder.ToString();
                var subNewPath = string.Equals(subBasePath, "/", StringComparison.Ordinal) ? $"{subBasePath}{folder}" : $"{subBasePath}/{folder}";
                var type = _reportingService.GetItemType(subNewPath);
                switch (type)
                {
                    case "Unknown":
                        Logger.Info($"Creating SSRS folder '{subNewPath}'");
                        _reportingService.CreateFolder(folder, subBasePath, new Property[0]);
                        break;
                    case "Folder":
                        Logger.Info($"SSRS folder '{subNewPath}' already exist");
                        break;
                    default:
                        var message = $"An item on SSRS server located at '{subNewPath}' already exist and has type \"{type}\"";
                        Logger.Warn(message);
                        throw new InvalidOperationException(message);
                }

                // The parent path grows only after the segment is handled, so the next segment's
                // parent is the folder just checked or created.
                newPathBuilder.Append("/");
                newPathBuilder.Append(folder);
            }
        }

        /// <summary>
        /// First applies each case-sensitive text replacement from Constants.PropertyMapping. Then,
        /// for each unsupported property, it cuts the first case-insensitive match from its name
        /// through the next delimiter, or to the end when no delimiter follows. Only the first
        /// occurrence of each property is removed.
        /// </summary>
        private static string ToLegacyConnectionString(string connectionString)
        {
            foreach (var pair in Constants.PropertyMapping)
            {
                string key = pair.Key;
                string value = pair.Value;
                connectionString = connectionString.Replace(key, value);
            }

            foreach (var property in Constants.NotSupportedProperties)
            {
                var index = connectionString.IndexOf(property, StringComparison.InvariantCultureIgnoreCase);
                if (index != -1)
                {
                    var propertyEnd = connectionString.IndexOf(Constants.ConnectionStringPropertyDelim, index);
                    connectionString = propertyEnd != -1
                        ? connectionString.Remove(index, propertyEnd + 1 - index)
                        : connectionString.Remove(index);
                }
            }

            return connectionString;
        }

        public void Dispose()
        {
            _reportingService?.Dispose();
        }
    }
}
