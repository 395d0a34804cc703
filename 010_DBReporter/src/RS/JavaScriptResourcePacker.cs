/*
 * Builds one combined JavaScript resource from the script sources of custom parameter types and
 * custom widgets, stores it in the resource library under a fixed file name, and reads it back.
 * UpdateScript collects the library item for each qualifying row, decodes its data, appends it
 * with a CRLF and passes the whole string to SetPackedJs. Every public method first calls Init,
 * which lazily creates a shared pair of static instances: one of this class and one plain
 * DBProviderRS. GetPackedJs logs a warning and returns an empty string on any failure.
 */
using System;

using System.Text;

using Microsoft.Data.SqlClient;

using DBReporter.DataObjects;
using DBReporter.DataAdapters;
using Cyleno.StructuredLogging;


namespace DBReporter.RS
{
    public sealed class JavaScriptResourcePacker : DBClasses.DBProviderRS
    {
        private static readonly Serilog.ILogger Logger = LogProvider.GetLogger();
        /// <summary>
        /// Set together with _providerInstance by Init, on the first call of any public method.
        /// </summary>
        private static JavaScriptResourcePacker _instance;
        private static DBReporter.DBClasses.DBProviderRS _providerInstance;
        public const string JsResourceName = "WidgetPackScriptPacked.js";

        private JavaScriptResourcePacker(string connectionString, TimeSpan timeout) : base(connectionString, timeout)
        {
        }

        private static void Init()
        {
            if (_instance == null)
            {
                _instance = new JavaScriptResourcePacker(DBPrivate.DBProvider.ConnectionString, DBPrivate.DBProvider.CommandTimeout);
                _providerInstance = new DBReporter.DBClasses.DBProviderRS(DBPrivate.DBProvider.ConnectionString, DBPrivate.DBProvider.CommandTimeout);
            }
        }

        public static void UpdateScript()
        {
            Init();

            var sb = new StringBuilder();

            var parameters = DBPrivate.DBProvider.SSRS.LoadParameterTypes();
            foreach (ExtensionParameterTypeRow row in parameters)
            {
                // Only custom rows whose SourceCode is not -1 contribute script.
                if (row.IsCustom && row.SourceCode != -1)
                {
                    var item = DBPrivate.DBProvider.SSRS.GetResourceLibraryItem(row.SourceCode);
                    // Skipping the packed file itself keeps an earlier pack from being folded into
                    // the new one.
                    if (item != null && item.Filename != JsResourceName)
                    {
                        var data = DBClasses.DBProviderRS.GetEncodedFileContent("js", item.Data);
                        sb.Append(data + "\r\n");
                    }
                }
            }

            // The extra line break separates the parameter-type scripts from the widget scripts.
            sb.Append("\r\n");

            var widgets = DBPrivate.DBProvider.SSRS.GetReportDefinitionWidgets();
            foreach (ExtensionItemWidgetRow row in widgets)
            {
                if (row.IsCustom && row.SourceCode != -1)
                {
                    var item = DBPrivate.DBProvider.SSRS.GetResourceLibraryItem(row.SourceCode);
                    if (item != null && item.Filename != JsResourceName)
                    {
                        var data = DBClasses.DBProviderRS.GetEncodedFileContent("js", item.Data);
                        sb.Append(data + "\r\n");
                    }
                }
            }

            SetPackedJs(sb.ToString());
        }

        public static void SetPackedJs(string sc)
        {
            Init();

            using (var conn = new SqlConnectionExt(DBPrivate.DBProvider.ConnectionString))
            {
                // The content is prefixed with a single space before UTF-8 encoding, no
                // transaction is passed, and the resource types come from the plain provider
                // instance.
                _instance.SetResourceLibraryItem(
                    JsResourceName,
                    Encoding.UTF8.GetBytes(" " + sc),
                    conn.Connection,
                    (SqlTransaction)null,
                    _providerInstance.GetResourceTypes());
            }
        }

        public static string GetPackedJs()
        {
            try
            {
                Init();

                using (var conn = new SqlConnectionExt(DBPrivate.DBProvider.ConnectionString))
                {
                    var item = _instance.GetResourceLibraryItem(null, JsResourceName, conn.Connection, null);
                    // A missing item or an item without data yields an empty string instead of
                    // decoded content.
                    return item?.Data != null ? GetEncodedFileContent("js", item.Data) : string.Empty;
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Cant't read packed js data");
                return string.Empty;
            }
        }
    }
}
