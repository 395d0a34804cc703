/*
 * Holds a report definition row together with its parameters, reports, data sources and report
 * pack. It also offers two static helpers that read one element from report definition XML. GetUid
 * and GetDescription parse the XML, look up a direct child of the root element by name, and return
 * its inner text. Null or empty input, a missing element and a parse failure all yield an empty
 * string, and parse failures are logged. FreeVersion reads and writes straight through to
 * ReportDefinition.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using DBReporter.DataObjects;
using DBReporter.Extension_Module;
using DBReporter.Extension_Module.Models.DataSources;
using Cyleno.StructuredLogging;


namespace DBReporter.RS
{
    public class SsrsReportDefinition
    {
        private static readonly Serilog.ILogger Logger = LogProvider.GetLogger();

        public byte[] CustomHeaderImage { get; set; }
        public bool SidVisibility { get; set; }

        public static string GetUid(string definitionXml)
        {
            try
            {
                if (!string.IsNullOrEmpty(definitionXml))
                {
                    var doc = new System.Xml.XmlDocument();
                    doc.LoadXml(definitionXml);
                    // The XmlElement indexer matches by qualified name, so the ReportID element is
                    // found only when it carries the "rd" prefix.
                    if (doc.DocumentElement?["rd:ReportID"] is not null)
                    {
                        return doc.DocumentElement["rd:ReportID"].InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return string.Empty;
        }

        public static string GetDescription(string definitionXml)
        {
            try
            {
                if (!string.IsNullOrEmpty(definitionXml))
                {
                    var doc = new System.Xml.XmlDocument();
                    doc.LoadXml(definitionXml);
                    if (doc.DocumentElement?["Description"] is not null)
                    {
                        return doc.DocumentElement["Description"].InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return string.Empty;
        }
        public rs_ReportDefinitionRow ReportDefinition { get; set; }
        public List<SsrsReportParameter> ReportParameters { get; set; }
        public List<SsrsReport> Reports { get; set; }
        public string ReportDefinitionFile { get; set; }
        public ExtensionModuleRow ReportPack { get; set; }

        /// <summary>
        /// Leaves every collection non-null and defaults SidVisibility to true, so callers can add
        /// items without further checks.
        /// </summary>
        public SsrsReportDefinition()
        {
            ReportPack = null;
            ReportDefinitionFile = string.Empty;
            Reports = new List<SsrsReport>();
            ReportParameters = new List<SsrsReportParameter>();
            ReportDefinition = new rs_ReportDefinitionRow();
            SidVisibility = true;
            CustomHeaderImage = null;
            DataSources = new List<DataSourceModel>();
        }

        /// <summary>
        /// Has no storage of its own, so assigning a new ReportDefinition also changes the value
        /// this property returns.
        /// </summary>
        public bool FreeVersion
        {
            get
            {
                return ReportDefinition.FreeVersion;
            }
            set
            {
                ReportDefinition.FreeVersion = value;
            }
        }

        /// <summary>
        /// Only the constructor sets this list, so callers add to it rather than replace it.
        /// </summary>
        public List<DataSourceModel> DataSources { get; }
    }
}
