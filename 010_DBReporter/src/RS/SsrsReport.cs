/*
 * Wraps one report definition (RDL XML) together with its stored row, and reshapes that XML before
 * it is saved, exported or run. The constructor and SetDefinitionXml load the XML into _xmlReport
 * and build _namespaceManager, whose ns, rd and custom prefixes every XPath here relies on, so the
 * two must be replaced together. Process is the main pipeline: it writes parameter values into the
 * XML, can rebuild the report from its template, adjusts the footer and header image, and saves
 * back to the row only when the XML text changed. The other members read parameters, datasets and
 * report items from the XML, turn stored filters into SQL text, and fill DataTables by running
 * each dataset's query through SqlClient.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using static DBPrivate.DBProvider;
using DBReporter.DataAdapters;
using DBReporter.DataObjects;
using RowModifier = DataSets.RowModifier;
using DBReporter.RS.Microsoft;
using Microsoft.ReportingServices.RdlObjectModel;
using Serilog;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.StructuredLogging;
using DataSetLib.DataSets;
using SqlCommand = Microsoft.Data.SqlClient.SqlCommand;
using SqlConnection = Microsoft.Data.SqlClient.SqlConnection;
using SqlDataAdapter = Microsoft.Data.SqlClient.SqlDataAdapter;

namespace DBReporter.RS
{
	/// <summary>
	/// Derives from BaseDataObject, whose Modifier property Process, Clone and OverrideDatasetQuery
	/// set to mark the row as Added or Changed.
	/// </summary>
	public class SsrsReport : BaseDataObject, ICloneable
	{
		private static readonly ILogger Logger = LogProvider.GetLogger();
		/// <summary>
		/// Namespace of designer elements such as rd:ReportID and rd:TypeName;
		/// GetXmlNamespaceManager binds it to the rd prefix.
		/// </summary>
		public const string ReportDesignerNsUri = "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner";
		/// <summary>
		/// The three report definition namespaces a loaded document's root may use; GetBaseNsUri
		/// accepts only these.
		/// </summary>
		public const string ReportDefinitionNsUri2008 = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
		public const string ReportDefinitionNsUri2010 = "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition";
		public const string ReportDefinitionNsUri2016 = "http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition";
		/// <summary>
		/// Bound to the custom prefix and used here as an ordinary element namespace for the
		/// metadata block and for the filter and section XML.
		/// </summary>
		public const string CustomSchemaNsUri = "http://www.w3.org/2001/XMLSchema-instance";
		/// <summary>
		/// Names given special handling: TimeZone holds a minute offset (it is read with
		/// int.TryParse), IsDashboard and IsScheduling are forced to "true" in dashboard and
		/// scheduling runs, and SID is injected into stored procedures that declare it.
		/// </summary>
		public const string CONST_DATASET_PARAM_TIME_ZONE = "TimeZone";
		public const string CONST_DATASET_PARAM_DASHBOARD = "IsDashboard";
		public const string CONST_DATASET_PARAM_SCHEDULING = "IsScheduling";
		public const string CONST_DATASET_PARAM_SID = "SID";

		/// <summary>
		/// Lookups against this set are case-insensitive and return the canonical constant, not the
		/// document's spelling.
		/// </summary>
		private static readonly ISet<string> ReportDefinitionNsUriSet = new HashSet<string>
		{
			ReportDefinitionNsUri2008,
			ReportDefinitionNsUri2010,
			ReportDefinitionNsUri2016
		};

		/// <summary>
		/// Adds the custom namespace, so GetConstBaseNsUri also accepts documents whose root is in
		/// that namespace.
		/// </summary>
		private static readonly ISet<string> ExtendsReportDefinitionNsUriSet = new HashSet<string>(ReportDefinitionNsUriSet)
		{
			CustomSchemaNsUri
		};

		/// <summary>
		/// Built from _xmlReport's name table in LoadXml; every XPath in this class passes it.
		/// </summary>
		private XmlNamespaceManager _namespaceManager;
		/// <summary>
		/// A fresh row until rs_Report is assigned or SetDefinitionXml runs, so ReportContentString
		/// only reflects a stored report after one of those.
		/// </summary>
		private rs_ReportRow _row = new rs_ReportRow();
		/// <summary>
		/// The live XML that all getters and setters read and edit; edits reach the row only
		/// through SetDefinitionXml or SaveXmlToTemplate.
		/// </summary>
		private XmlDocument _xmlReport = new XmlDocument();

		/// <summary>
		/// Loads the template's XML from the definition, not from a stored row; assigning rs_Report
		/// later pushes that row's metadata into this XML.
		/// </summary>
		public SsrsReport(SsrsReportDefinition reportDefinition)
		{
			// When true, DisplayName returns the template name with " (template)" appended instead
			// of the title textbox text.
			TemplateReport = false;
			ReportDefinition = reportDefinition;
			// Invalid template XML throws here, from XmlDocument.LoadXml.
			LoadXml(ReportDefinition.ReportDefinition.Definition);
		}

		public SsrsReportDefinition ReportDefinition { get; }

		public bool TemplateReport { get; set; }

		public string ReportContentString => _row.Definition;

		/// <summary>
		/// The setter replaces the row first, then writes its metadata into the current XML through
		/// the setters below, each of which only writes where the matching element exists.
		/// </summary>
		public rs_ReportRow rs_Report
		{
			get => _row;
			set
			{
				_row = value;
				Author = _row.Author;
				Description = _row.Description;
				DisplayName = _row.DisplayName;
				ReportID = _row.ReportID;
			}
		}

		public int Id => _row.Id;

		/// <summary>
		/// Reads the root's Author element and falls back to a fixed default text when it is
		/// absent. The setter does nothing when the element is missing, so an Author element is
		/// never added.
		/// </summary>
		public string Author
		{
			get
			{
				if (_xmlReport.DocumentElement?["Author"] != null)
				{
					return _xmlReport.DocumentElement["Author"].InnerText;
				}
				return "Cyleno ONE Reporter";
			}
			set
			{
				if (_xmlReport.DocumentElement?["Author"] != null)
				{
					_xmlReport.DocumentElement["Author"].InnerText = value;
				}
			}
		}

		/// <summary>
		/// Returns "" rather than null when the root has no Description element.
		/// </summary>
		public string Description
		{
			get
			{
				if (_xmlReport.DocumentElement?["Description"] != null)
				{
					return _xmlReport.DocumentElement["Description"].InnerText;
				}
				return string.Empty;
			}
			// Writes both the root Description element (if present) and the value run of the Body
			// textbox named lbReportDescription, so the visible caption follows the metadata.
			set
			{
				if (_xmlReport.DocumentElement?["Description"] != null)
				{
					_xmlReport.DocumentElement["Description"].InnerText = value;
				}
				var physitem = _xmlReport.DocumentElement?.SelectSingleNode("//ns:Body/ns:ReportItems/ns:Textbox[@Name=\"lbReportDescription\"]", _namespaceManager);
				var xNode = physitem?.SelectSingleNode("ns:Paragraphs/ns:Paragraph/ns:TextRuns/ns:TextRun/ns:Value", _namespaceManager);
				if (xNode != null)
				{
					xNode.InnerText = value;
				}
			}
		}

		/// <summary>
		/// Getter priority: the template flag, then the lbReportName textbox value, then the
		/// template display name, then "". Appending string.Empty turns a null text into "".
		/// </summary>
		public string DisplayName
		{
			get
			{
				var physitem = _xmlReport.DocumentElement?.SelectSingleNode("//ns:Textbox[@Name=\"lbReportName\"]/ns:Paragraphs/ns:Paragraph/ns:TextRuns/ns:TextRun/ns:Value", _namespaceManager);
				if (TemplateReport)
				{
					return ReportDefinition.ReportDefinition.DisplayName + " (template)";
				}
				if (physitem != null)
				{
					return physitem.InnerText + string.Empty;
				}
				if (ReportDefinition?.ReportDefinition != null)
				{
					return ReportDefinition.ReportDefinition.DisplayName + string.Empty;
				}
				return string.Empty;
			}
			set
			{
				// The setter looks for the title textbox anywhere in the document, not only in the
				// body.
				var physitem = _xmlReport.DocumentElement?.SelectSingleNode("//ns:Textbox[@Name=\"lbReportName\"]", _namespaceManager);
				//Datagrid report: recreate the textbox content from code behind
				if (physitem != null && ReportDefinition.ReportDefinition.ReportTypeTyped == ReportTemplateType.Datagrid)
				{
					// For Datagrid templates an existing title textbox is rebuilt from scratch
					// with visible false, so its new content carries Visibility/Hidden true.
					var newNode = GetTextBoxNode("lbReportName", value, "20pt", "#337caa", true, "1.2cm", "8.5in", string.Empty, string.Empty, "Default", false);
					physitem.InnerXml = newNode.InnerXml;
					return;
				}

				if (physitem != null)
				{
					// Other report types keep the textbox and replace only the first Value run,
					// which this path expects to exist.
					var nodeForValue = physitem.SelectSingleNode("ns:Paragraphs/ns:Paragraph/ns:TextRuns/ns:TextRun/ns:Value", _namespaceManager);
					nodeForValue.InnerText = value;
				}
				else
				{
					// With no title textbox a new one is appended to Body/ReportItems, hidden for
					// Datagrid and visible otherwise; the root must have Body and ReportItems.
					var newNode = GetTextBoxNode("lbReportName", value, "20pt", "#337caa", true, "1.2cm", "8.5in", string.Empty, string.Empty, "Default", ReportDefinition.ReportDefinition.ReportTypeTyped != ReportTemplateType.Datagrid);
					_xmlReport.DocumentElement["Body"]["ReportItems"].AppendChild(newNode);
				}
			}
		}

		public bool UseSingleConnection
		{
			get
			{
				// True when any parameter named UseSingleTransaction (in any case) holds text that
				// bool.TryParse reads as true: "True" and "true" count, "1" does not.
				// SetDefinitionXml writes the result into every DataSource's Transaction element.
				return ReportParameters.Exists(p =>
					string.Equals(p.ParamName, "UseSingleTransaction", StringComparison.InvariantCultureIgnoreCase) &&
					bool.TryParse(p.Value, out var val) && val);
			}
		}

		public string ReportID
		{
			// Uses the XmlElement indexer by qualified name, so the root must have an rd:ReportID
			// child or either accessor throws.
			get => _xmlReport.DocumentElement["rd:ReportID"].InnerText;
			set => _xmlReport.DocumentElement["rd:ReportID"].InnerText = value;
		}

		/// <summary>
		///     Gets the DataSet names for the current report (dataSetXXX)
		/// </summary>
		/// <value>
		///     The data set names to be used in the rdl for dataset info retrieval
		/// </value>
		public List<string> DataSetNames
		{
			get
			{
				// Collects the distinct non-empty Name attributes of the DataSets children in
				// document order; the list is empty when there is no DataSets element.
				List<string> result = new List<string>();
				XmlNode datasets = _xmlReport.DocumentElement?["DataSets"];
				if (datasets != null)
				{
					foreach (XmlNode dataset in datasets)
						if (dataset?.Attributes != null && dataset.Attributes.Count > 0)
							if (!string.IsNullOrEmpty(dataset.Attributes["Name"]?.Value)
								&& !result.Contains(dataset.Attributes["Name"].Value))
								result.Add(dataset.Attributes["Name"].Value);
				}
				return result;
			}
		}

		/// <summary>
		///     Gets the report namespace from root xs:schema element, the report namespace is used to resolve nodes
		/// </summary>
		/// <returns></returns>
		public string GetConstBaseNsUri()
		{
			// Unlike the static overload, this returns only the three report definition namespaces
			// and throws for a root in the custom namespace; elements created with it land in the
			// report's own namespace.
			return GetBaseNsUri(_xmlReport);
		}

		/// <summary>
		///     Gets the const ns URI. default vlue "reportdefinition"
		///     The ns (URI) is the report namespace from the Report document
		/// </summary>
		/// <param name="xDoc">The x document.</param>
		/// <returns></returns>
		public static string GetConstBaseNsUri(XmlDocument xDoc)
		{
			// Compares the root namespace case-insensitively against the report namespaces plus
			// the custom one and returns the canonical constant; an unknown namespace throws, and
			// a root with no namespace gives "".
			string namespaceUri = xDoc.DocumentElement?.NamespaceURI;
			if (!string.IsNullOrEmpty(namespaceUri))
			{
				return ExtendsReportDefinitionNsUriSet.FirstOrDefault(u =>
					       u.Equals(namespaceUri, StringComparison.OrdinalIgnoreCase))
				       ?? throw new InvalidOperationException($"Unknown report namespace: {namespaceUri}");
			}
			return string.Empty;
		}

		/// <summary>
		///     Gets the specific ns URI. default vlue "reportdefinition"
		///     The ns (URI) is the report namespace from the Report document
		/// </summary>
		/// <param name="xDoc">The x document.</param>
		/// <returns></returns>
		public static string GetBaseNsUri(XmlDocument xDoc)
		{
			// Same lookup without the custom namespace, for callers that need the report's own
			// element namespace.
			string namespaceUri = xDoc.DocumentElement?.NamespaceURI;
			if (!string.IsNullOrEmpty(namespaceUri))
			{
				return ReportDefinitionNsUriSet.FirstOrDefault(u => 
					       u.Equals(namespaceUri, StringComparison.OrdinalIgnoreCase))
				       ?? throw new InvalidOperationException($"Unknown report namespace: {namespaceUri}");
			}
			return string.Empty;
		}

		/// <summary>
		///     Gets xml namespace manager for the given XmlDocument, the namespace manager manages namespaces of the xmlreport For
		///     selecteing specific Nodes
		/// </summary>
		/// <param name="xDoc">The x document.</param>
		/// <returns></returns>
		public static XmlNamespaceManager GetXmlNamespaceManager(XmlDocument xDoc)
		{
			// Every XPath in this class depends on these three prefixes; because ns follows the
			// document's own version, the same queries work for 2008, 2010 and 2016 definitions.
			XmlNamespaceManager nsMgr = new XmlNamespaceManager(xDoc.NameTable);
			nsMgr.AddNamespace("ns", GetConstBaseNsUri(xDoc));
			nsMgr.AddNamespace("rd", ReportDesignerNsUri);
			nsMgr.AddNamespace("custom", CustomSchemaNsUri);
			return nsMgr;
		}

		/// <summary>
		///     Deletes the document maps.
		/// </summary>
		/// <returns></returns>
		public SsrsReport DeleteDocumentMaps()
		{
			// local-name() matches DocumentMapLabel in any namespace, so no namespace manager is
			// needed.
			var nodes = _xmlReport?.SelectNodes("//*[local-name() = 'DocumentMapLabel']");
			if (nodes != null)
			{
				//remove node
				foreach (XmlNode node in nodes)
				{
					node.ParentNode?.RemoveChild(node);
				}

				// The definition is rewritten only when a label was removed; SetDefinitionXml then
				// reparses the XML and refreshes the row fields. Returns this so calls can be
				// chained.
				if (nodes.Count > 0)
				{
					//update rdl
					SetDefinitionXml(_xmlReport.OuterXml);
				}
			}
			return this;
		}

		/// <summary>
		///     Saves the current xml as the template definition
		/// </summary>
		public void SaveXmlToTemplate()
		{
			// Serializes the live XML and sends it through SetDefinitionXml, which replaces
			// _xmlReport with a freshly parsed copy.
			SetDefinitionXml(_xmlReport.OuterXml);
		}

		/// <summary>
		///     Changes SsrsReport Template Definition
		/// </summary>
		/// <param name="definitionXml"></param>
		public void SetDefinitionXml(string definitionXml)
		{
			// Order: the row takes the raw text first, then the XML is reparsed, Transaction
			// elements are set from UseSingleConnection (which reads parameters out of the new
			// XML), and finally the metadata columns are read back through the XML getters.
			_row.Definition = definitionXml;
			LoadXml(definitionXml);
			SetDataProcessingMode(UseSingleConnection);
			_row.Author = Author;
			_row.Description = Description;
			_row.DisplayName = DisplayName;
			_row.ReportID = ReportID;
		}

		/// <summary>
		/// Builds one footer run in the given default namespace with fixed font settings, so added
		/// runs sit in the footer's namespace.
		/// </summary>
		private static XElement TextRun(XNamespace ns, string value)
		{
			return new(ns + "TextRun",
				new XElement(ns + "Value", value),
				new XElement(ns + "Style",
					new XElement(ns + "FontFamily", "Segoe UI"),
					new XElement(ns + "FontSize", "8pt"),
					new XElement(ns + "Color", "#444444")
				)
			);
		}

		/// <summary>
		/// Appends three runs, " (", the server's local time zone display name and ")", to the
		/// first paragraph of the first footer textbox that has a run like "Report created: ...".
		/// The edit is made on an XDocument copy, and _xmlReport is replaced only when such a
		/// textbox exists.
		/// </summary>
		private void AddTimeZoneInfoToFooter()
		{
			XDocument xdoc = _xmlReport.ToXDocument();
			XNamespace ns = xdoc.Root?.GetDefaultNamespace();
			// "Report*" means "Repor" followed by any number of "t", and IgnoreCase applies; a
			// value such as "Report created: " matches.
			var rx = new Regex(".*Report*.created.*:.*", RegexOptions.IgnoreCase);
			var textboxWCreated = xdoc.Descendants(ns + "PageFooter").Descendants(ns + "Textbox").
				FirstOrDefault(tb => tb.Descendants(ns + "TextRun").Any(val => rx.IsMatch(val.Element(ns + "Value")?.Value)));
			if (textboxWCreated != null)
			{
				var tzPrts = textboxWCreated.Element(ns + "Paragraphs")?.Element(ns + "Paragraph")?.Element(ns + "TextRuns");
				tzPrts?.Add(TextRun(ns, " ("));
				tzPrts?.Add(TextRun(ns, TimeZoneInfo.Local.DisplayName));
				tzPrts?.Add(TextRun(ns, ")"));
				_xmlReport = xdoc.ToXmlDocument();
			}
		}

		/// <summary>
		/// Inverse of AddTimeZoneInfoToFooter: in the same textbox, every run whose value matches
		/// neither the "created" pattern nor an =...Globals!ExecutionTime expression is removed,
		/// which drops earlier " (", zone name and ")" runs.
		/// </summary>
		private void RemoveTimeZoneInfoFromFooter()
		{
			XDocument xdoc = _xmlReport.ToXDocument();
			XNamespace ns = xdoc.Root?.GetDefaultNamespace();
			var rx = new Regex(".*Report*.created.*:.*", RegexOptions.IgnoreCase);
            var rxval = new Regex(".*=.*Globals!ExecutionTime.*", RegexOptions.IgnoreCase);
			var textboxWCreated = xdoc.Descendants(ns + "PageFooter").Descendants(ns + "Textbox").FirstOrDefault(tb =>
				tb.Descendants(ns + "TextRun").Any(val => rx.IsMatch(val.Element(ns + "Value")?.Value)));
			if (textboxWCreated != null)
			{
				// The filter is materialized with ToList before removal, because removing elements
				// while enumerating the lazy query could skip elements.
				var textRunList = textboxWCreated.Element(ns + "Paragraphs")?.Element(ns + "Paragraph")?.Element(ns + "TextRuns")?.
					Elements(ns + "TextRun").Where(r => !rx.IsMatch(r.Element(ns + "Value")?.Value) && !rxval.IsMatch(r.Element(ns + "Value")?.Value)).ToList();
				textRunList?.ForEach(tzi => tzi.Remove());
				_xmlReport = xdoc.ToXmlDocument();
			}
		}

		/// <summary>
		/// Gives each DataSource exactly one Transaction child, created in the DataSource's
		/// namespace when missing, with the text "true" or "false".
		/// </summary>
		private void SetDataProcessingMode(bool useSingleConnection)
		{
			var dataSourcesNodeList = _xmlReport.DocumentElement?.SelectNodes("//ns:DataSources/ns:DataSource", _namespaceManager);
			if (dataSourcesNodeList == null) return;

			foreach (XmlNode dataSourceNode in dataSourcesNodeList)
			{
				XmlElement trn = dataSourceNode["Transaction", dataSourceNode.NamespaceURI];
				if (trn == null)
				{
					trn = _xmlReport.CreateElement("Transaction", dataSourceNode.NamespaceURI);
					dataSourceNode.AppendChild(trn);
				}
				// bool's invariant text is "True" or "False"; ToLower makes it the lowercase form
				// written to the XML.
				trn.InnerText = useSingleConnection.ToString(CultureInfo.InvariantCulture).ToLower();
			}
		}

		public string GetReportContentStringWeb(int ieVer)
		{
			// Builds the browser copy from the row's stored definition, not from the live XML.
			return GetReportContentStringForWeb(_row.Definition, ieVer);
		}

		/// <summary>
		/// Produces a copy for browser rendering and leaves the stored definition untouched.
		/// </summary>
		public static string GetReportContentStringForWeb(string reportDefinition, int ieVersion)
		{
			XmlDocument xmlReport = new XmlDocument();
			xmlReport.LoadXml(reportDefinition);
			XmlNamespaceManager nsManager = GetXmlNamespaceManager(xmlReport);

			// SelectSingleNode finds only the first Transaction element whose text is 'true', so
			// only that one is removed.
			var transactionNode = xmlReport.SelectSingleNode("//ns:Transaction[text()='true']", nsManager);
			if (transactionNode != null)
			{
				//remove node
				transactionNode.ParentNode?.RemoveChild(transactionNode);
			}

			// Every 0.25pt border width is widened to 0.3mm.
			var borderNodeList = xmlReport.DocumentElement.SelectNodes("//ns:Style/ns:Border[ns:Width/text()=\"0.25pt\"]", nsManager);
			foreach (XmlNode xBorderNode in borderNodeList)
			{
				xBorderNode["Width"].InnerText = "0.3mm";
			}

			return xmlReport.OuterXml;
		}

		public List<string> GetSubReports()
		{
			// Returns static subreport names only: names containing '=' are expressions and are
			// skipped, and duplicates are kept. With no document or no matches the list is empty.
			return _xmlReport?.DocumentElement?.SelectNodes("//ns:Subreport/ns:ReportName", GetXmlNamespaceManager(_xmlReport))
				?.Cast<XmlNode>().Select(xSubReportNode => xSubReportNode.InnerText)
				.Where(subReportName => !subReportName.Contains("=")).ToList() ?? new List<string>();
		}

		public List<string> GetDrillThrowAndSubReports()
		{
			// The list holds literal subreport names first, then drillthrough targets; only names
			// extracted from drillthrough expressions are de-duplicated.
			var result = new List<string>();

			var subreportNodes = _xmlReport.DocumentElement.SelectNodes("//ns:Subreport/ns:ReportName", GetXmlNamespaceManager(_xmlReport));
			if (subreportNodes != null)
			{
				foreach (XmlNode xSubReportNode in subreportNodes)
				{
					var subreportName = xSubReportNode.InnerText;
					// Subreport names containing '=' are expressions and are not listed.
					if (!subreportName.Contains("="))
					{
						result.Add(subreportName);
					}
				}
			}

			var drillthrowNodes = _xmlReport.DocumentElement.SelectNodes("//ns:Drillthrough/ns:ReportName", GetXmlNamespaceManager(_xmlReport));
			if (drillthrowNodes != null)
			{
				foreach (XmlNode xSubReportNode in drillthrowNodes)
				{
					var subreportName = xSubReportNode.InnerText;
					if (!subreportName.Contains("="))
					{
						result.Add(subreportName);
					}
					else
					{
						// Regex.Match returns only the first match and its Captures holds that
						// single capture, so one quoted name is taken per expression; for ="Sales"
						// & Parameters!X.Value the result is Sales.
						var matches = Regex.Match(subreportName, "\"[^\"]+\"");
						foreach (Capture match in matches.Captures)
						{
							var drillthrowTemplate = match.Value.Replace("\"", "");
							if (!result.Contains(drillthrowTemplate))
							{
								result.Add(drillthrowTemplate);
							}
						}
					}
				}
			}

			return result;
		}

		private void LoadXml(string data)
		{
			// The old document is discarded before parsing, so invalid XML leaves an empty
			// document behind.
			_xmlReport = new XmlDocument();
			_xmlReport.LoadXml(data);

			// The manager is rebuilt from the new document because its name table and ns binding
			// belong to that document.
			_namespaceManager = GetXmlNamespaceManager(_xmlReport);
		}

		/// <summary>
		///     Clones this instance.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Processing first makes ReportContentString reflect the current parameter values
			// before they are copied.
			Process();

			// The copy starts from the same template, takes this report's processed XML, and gets
			// a new GUID ReportID, which the final save writes into both its row and its XML.
			// Modifier Added marks the copy as new.
			SsrsReport newReport = new SsrsReport(ReportDefinition) {TemplateReport = false};
			newReport.Modifier = RowModifier.Added;
			newReport.SetDefinitionXml(ReportContentString);
			newReport.ReportID = Guid.NewGuid().ToString();
			newReport.SaveXmlToTemplate();

			return newReport;
		}

		public static string GetClsCompliantText(string input)
		{
			// Strips leading underscores only: "__Size" becomes "Size". Every property name is
			// passed through this before it becomes an RDL field name.
			return input.TrimStart('_');
		}

		/// <summary>
		///     Prepares report according to stored parameters and template report
		/// </summary>
		public void Process()
		{
			// In both cases no external values are supplied here, so
			// UpdateReportParametersWithDataBaseData writes each parameter's current value back
			// into the XML and resolves radio and checkbox groups.
			List<ReportParameterValues> reportParameterValues = TemplateReport
				? new List<ReportParameterValues>()
				: null;
			UpdateReportParametersWithDataBaseData(reportParameterValues);

			List<SsrsReportParameter> parameters = ReportParameters;
			// Only the first parameter of type AutoGenerate matters; its Name picks the rebuild
			// mode.
			SsrsReportParameter parameter = parameters.FirstOrDefault(p => p.ParamTypeTyped == SsrsReportParameterType.AutoGenerate);
			if (parameter != null)
			{
				// The metadata is captured before LoadXml discards the current XML, and restored
				// after reloading the template; "(template)" is stripped so a template's generated
				// copy gets the plain name.
				string currentDisplayName = DisplayName;
				string currentAuthor = Author;
				string currentID = ReportID;
				string currentDescription = Description;
				LoadXml(ReportDefinition.ReportDefinition.Definition);
				// Parameter values taken before the reload are written into the fresh template XML
				// by display name.
				parameters.ForEach(p => TrySetParamValue(p.Name, p.Value));
				DisplayName = currentDisplayName.Replace("(template)", "").Trim();
				Author = currentAuthor;
				ReportID = currentID;
				Description = currentDescription;

				if (string.Equals(parameter.Name, "AutoGenerate", StringComparison.Ordinal))
				{
					CustomReportProcessing();
				}
				else if (string.Equals(parameter.Name, "AutoGenerateReportSet", StringComparison.Ordinal))
				{
					// The ReportSections value is an XML fragment that may hold several sibling
					// sections; wrapping it in a custom-namespace root makes it a single parseable
					// document.
					string rsXml = parameters.FirstOrDefault(p => p.ParamTypeTyped == SsrsReportParameterType.ReportSections)?.Value ?? string.Empty;
					var rsxDoc = new XmlDocument();
					rsxDoc.LoadXml($"<custom:ReportSections xmlns:custom=\"{CustomSchemaNsUri}\">{rsXml}</custom:ReportSections>");
					var elParameters = new List<SsrsReportElementParameters>();
					var nlrsNodeList = rsxDoc.SelectNodes("//custom:ReportSection", _namespaceManager);
                    if (nlrsNodeList != null)
                    {
                        foreach (XmlNode xRsNode in nlrsNodeList)
                        {
                            // Sections whose Report attribute is not an integer are skipped; a
                            // missing attribute throws.
                            if (int.TryParse(xRsNode.Attributes["Report"].Value, out var ver))
                            {
                                var arr = xRsNode.ChildNodes.Cast<XmlNode>().Select(x => x.InnerText).ToArray();
                                elParameters.Add(new SsrsReportElementParameters(arr, ver));
                            }
                        }
                    }

					var _Reports = new List<SsrsReportElement>();

					// Orders by ReportName and uses the original index as a tie-breaker, so
					// elements with equal names keep their order.
					_Reports = _Reports.Select((item, index) => new {item, index}).OrderBy(a => a.item.ReportName).
						ThenBy(a => a.index).Select(a => a.item).ToList();
					var rsnhParams = _xmlReport.DocumentElement.SelectSingleNode("//ns:ReportParameters", _namespaceManager);
					var rsnVariables = _xmlReport.DocumentElement.SelectSingleNode("//ns:Variables", _namespaceManager);
					var rsnDatasets = _xmlReport.DocumentElement.SelectSingleNode("//ns:DataSets", _namespaceManager);
					var rsnReportitems = _xmlReport.DocumentElement.SelectSingleNode("//ns:ReportItems", _namespaceManager);
					XmlNode rsnEmbeddedImages = _xmlReport.DocumentElement.SelectSingleNode("//ns:EmbeddedImages", _namespaceManager);

					var asCustomCode = new Dictionary<string, XmlNode>();
					var asSharedVariables = new Dictionary<string, string>();

					// size tracks the widest element with an 11 floor. The element index starts at
					// 10 and is pre-incremented, so the first element gets 11 and its title
					// rectangle gets 10.
					double size = 11;
					int SsrsReportElementIndex = 10;

					//totalInchValue Is summary Y-Location calulated inches
					double totalInchValue = 3;

					foreach (SsrsReportElement rep in _Reports)
					{
						var reportWidth = rep.Width;
						if (size < reportWidth)
						{
							size = reportWidth;
						}

						bool isLast = rep.Equals(_Reports[_Reports.Count - 1]);
						// Elements whose MapLabel is "Report Parameters" get a title rectangle
						// above them, unless an item with the element's own type and name is
						// already present.
						bool isParametersMap = rep.MapLabel == "Report Parameters";

						XmlNode elReportItem = rep.GetReportElement(++SsrsReportElementIndex, isLast);
						//exists title rectangle on report
						var existsTitleRectangle = isParametersMap && _xmlReport.DocumentElement.SelectSingleNode($"//ns:ReportItems/ns:{elReportItem.Name}[@Name=\"{elReportItem.Attributes["Name"].Value}\"]", _namespaceManager) != null;
						//if title rectangle not exists - add it first on report item
						if (!existsTitleRectangle && isParametersMap)
						{
							XmlNode nodeRectangle = rep.GetTitleRectangle(SsrsReportElementIndex - 1);
							// Items are stacked downward: each placed item's Top is the running
							// total, which then grows by the item's height plus 0.2in. Starting at
							// 3in, a 2in item sits at 3in and the next starts at 5.2in.
							nodeRectangle["Top"].InnerText = FormatAsInch(totalInchValue);
							totalInchValue += GetInchesFromString(nodeRectangle["Height"].InnerText) + 0.2;
							// ImportNode brings the node into this document before appending,
							// because a node owned by another document cannot be appended
							// directly.
							XmlNode newRectangleNode = rsnReportitems.OwnerDocument.ImportNode(nodeRectangle, true);
							rsnReportitems.AppendChild(newRectangleNode);
						}

						// An item already present by type and name is not added again and does not
						// advance the running Top.
						bool existsReportItem = _xmlReport.DocumentElement.SelectSingleNode($"//ns:ReportItems/ns:{elReportItem.Name}[@Name=\"{elReportItem.Attributes["Name"].Value}\"]", _namespaceManager) != null;
						//anyway we add next visualization item (text or chart etc) below Rectangle on Y-Coordinat
						if (!existsReportItem)
						{
							elReportItem["Top"].InnerText = FormatAsInch(totalInchValue);
							totalInchValue += GetInchesFromString(elReportItem["Height"].InnerText) + 0.2;
							XmlNode newItemNode = rsnReportitems.OwnerDocument.ImportNode(elReportItem, true);
							rsnReportitems.AppendChild(newItemNode);
						}

						//Add Datasets to Report
						foreach (XmlNode dsNode in rep.GetElementDatasets())
						{
							// Datasets, parameters, variables and images are merged by Name: the
							// first one seen wins and later ones with the same name are skipped.
							if (_xmlReport.DocumentElement.SelectSingleNode("//ns:DataSets/ns:DataSet[@Name=\"" + dsNode.Attributes["Name"].Value + "\"]", _namespaceManager) == null)
							{
								XmlNode dsNew = rsnDatasets.OwnerDocument.ImportNode(dsNode, true);
								rsnDatasets.AppendChild(dsNew);
							}
						}

						//Add ReportParameters to Report
						foreach (XmlNode RPletter in rep.GetReportParameters())
						{
							if (_xmlReport.DocumentElement.SelectSingleNode("//ns:ReportParameters/ns:ReportParameter[@Name=\"" + RPletter.Attributes["Name"].Value + "\"]", _namespaceManager) == null)
							{
								XmlNode newRP = rsnhParams.OwnerDocument.ImportNode(RPletter, true);
								rsnhParams.AppendChild(newRP);
							}
						}

						foreach (XmlNode varLetter in rep.GetElementVariables())
						{
							if (_xmlReport.DocumentElement.SelectSingleNode("//ns:Variables/ns:Variable[@Name=\"" + varLetter.Attributes["Name"].Value + "\"]", _namespaceManager) == null)
							{
								if (rsnVariables == null)
								{
									// A missing Variables section is created in the 2010 namespace
									// and then looked up again through the manager.
									XmlNode nodeVariables = _xmlReport.CreateNode(XmlNodeType.Element, "Variables", ReportDefinitionNsUri2010);
									_xmlReport.DocumentElement.AppendChild(nodeVariables);
									rsnVariables = _xmlReport.DocumentElement.SelectSingleNode("//ns:Variables", _namespaceManager);
								}
								XmlNode newVar = rsnVariables.OwnerDocument.ImportNode(varLetter, true);
								rsnVariables.AppendChild(newVar);
							}
						}

						// Custom code is kept once per ReportFriendlyUid and shared variables once
						// per key; after the loop both are appended to the Code element, variables
						// first, each entry followed by CRLF.
						if (!asCustomCode.ContainsKey(rep.ReportFriendlyUid))
						{
							asCustomCode.Add(rep.ReportFriendlyUid, rep.GetReportCode());
						}

						foreach (KeyValuePair<string, string> duplVariable in rep.GetDuplicateSharedVariables())
						{
							if (!asSharedVariables.ContainsKey(duplVariable.Key))
							{
								asSharedVariables.Add(duplVariable.Key, duplVariable.Value);
							}
						}

						//Add embedded images
						if (rep.ReportImages.Count > 0)
						{
							foreach (string imageKey in rep.ReportImages.Keys)
							{
								if (_xmlReport.DocumentElement.SelectSingleNode("//ns:EmbeddedImages/ns:EmbeddedImage[@Name=\"" + imageKey + "\"]", _namespaceManager) == null)
								{
									XmlNode nodeImageNew = rsnEmbeddedImages.OwnerDocument.ImportNode(rep.ReportImages[imageKey], true);
									rsnEmbeddedImages.AppendChild(nodeImageNew);
								}
							}
						}
					}
					XmlNode rsnCode = _xmlReport.DocumentElement.SelectSingleNode("//ns:Code", _namespaceManager);
					foreach (KeyValuePair<string, string> varPair in asSharedVariables)
					{
						// Appends to the existing text of the first Code element.
						rsnCode.InnerText += varPair.Value + "\r\n";
					}
					foreach (KeyValuePair<string, XmlNode> customCodePair in asCustomCode)
					{
						if (customCodePair.Value != null)
						{
							rsnCode.InnerText += customCodePair.Value.InnerText + "\r\n";
						}
					}

					XmlNode rsnBodyHeight = _xmlReport.DocumentElement.SelectSingleNode("//ns:Body/ns:Height", _namespaceManager);
					if (rsnBodyHeight != null)
					{
						// The body height is fixed at 11in before widths are normalized.
						rsnBodyHeight.InnerText = "11in";
					}

					// Positions the body items at a 1.2cm left offset and widens them to a common
					// width.
					AdjustElementsPosition(_xmlReport, new ReportSize(1.2, SizeTypes.Cm));
				}
			}

			// Remove-then-add keeps exactly one time zone suffix even when Process runs several
			// times; this happens in every mode, not only when the report is rebuilt.
			RemoveTimeZoneInfoFromFooter();
			AddTimeZoneInfoToFooter();
			// Puts the server's custom header bytes, if any, into the embedded header image data.
			SetCustomHeaderImage(_xmlReport);

			// Saves only when the XML text differs from the row, so an unchanged report stays
			// unmodified; saving reparses the XML and marks the row Changed.
			if (!string.Equals(rs_Report.Definition, _xmlReport.OuterXml, StringComparison.Ordinal))
			{
				Modifier = RowModifier.Changed;
				SaveXmlToTemplate();
			}
		}

		/// <summary>
		/// Gives every named body item except the title textboxes the same Left and a common width
		/// equal to the widest Left plus Width, then widens the page if needed. Example: items at
		/// Left 2cm Width 10cm and Left 1cm Width 8cm give 12cm; with a 1.2cm left the content is
		/// 13.2cm, so with 1cm margins the page becomes at least 15.2cm.
		/// </summary>
		private void AdjustElementsPosition(XmlDocument template, ReportSize left)
		{
			// Works on an XDocument copy; the final LoadXml reloads the given XmlDocument in
			// place, so _xmlReport keeps its identity and name table.
			XDocument xReport = XDocument.Parse(template.InnerXml);
			XNamespace ns = xReport.Root.GetDefaultNamespace();
			XElement xpage = xReport.Descendants(ns + "Page").First();

			var xelements = xReport.Descendants(ns + "Body")
				.First().Element(ns + "ReportItems").Elements().Where(el => el.Attributes("Name").Any());
			// The title textboxes keep their own position and width.
			var namesToExclude = new[] {"reportheader", "lbReportName"};
			ReportSize maxWidth = xelements.Max(
				di => new ReportSize(di.Element(ns + "Width")?.Value ?? "0cm").ChangeType(SizeTypes.Cm) +
				      new ReportSize(di.Element(ns + "Left")?.Value ?? "0cm").ChangeType(SizeTypes.Cm)
			);

			foreach (var el in xelements.Where(it => it.Attribute("Name") != null && !namesToExclude.Contains(it.Attribute("Name").Value)))
			{
				// Left and Width are written through the ReportSize values as their text.
				el.SetElementValue(ns + "Left", left);
				el.SetElementValue(ns + "Width", maxWidth);
			}

			ReportSize xnewWidth = maxWidth + left;
			var xoldWidth = new ReportSize(xpage.Element(ns + "PageWidth")?.Value ?? "0cm").ChangeType(SizeTypes.Cm);
			ReportSize xmLeftMargin = new ReportSize(xpage.Element(ns + "LeftMargin")?.Value ?? "0cm").ChangeType(SizeTypes.Cm);
			ReportSize xmRightMargin = new ReportSize(xpage.Element(ns + "RightMargin")?.Value ?? "0cm").ChangeType(SizeTypes.Cm);

			// The page only grows, never shrinks.
			if (xoldWidth < xnewWidth + xmLeftMargin + xmRightMargin)
			{
				xoldWidth = xnewWidth + xmLeftMargin + xmRightMargin;
			}

			xpage.SetElementValue(ns + "PageWidth", xoldWidth);
			// Replaces the whole content of the passed document with the adjusted XML.
			template.LoadXml(xReport.ToString());
		}

		private XmlNode GetDataSetNode(string name, string dataType)
		{
			// The field name is the property name without leading underscores.
			string clsCompliantName = GetClsCompliantText(name);

			// Builds a dataset Field whose Name and DataField are the cleaned name and whose
			// rd:TypeName is "System." plus the type, a form GetParamDataSet later resolves with
			// Type.GetType.
			XmlElement nodeField = _xmlReport.CreateElement("Field", GetConstBaseNsUri());
			XmlAttribute nodeAttribute = _xmlReport.CreateAttribute("Name");
			nodeAttribute.Value = clsCompliantName;
			nodeField.Attributes?.Append(nodeAttribute);

			XmlNode nodaDataField = _xmlReport.CreateElement("DataField", GetConstBaseNsUri());
			nodaDataField.InnerText = clsCompliantName;
			nodeField.AppendChild(nodaDataField);
			XmlNode nodeTypeName = _xmlReport.CreateElement("rd", "TypeName", ReportDesignerNsUri);
			nodeTypeName.InnerText = "System." + dataType;
			nodeField.AppendChild(nodeTypeName);

			return nodeField;
		}

		private void CustomReportProcessing()
		{
			// Properties is a comma-separated list of property IDs, such as "17,23".
			string properties = GetParamValueByType(SsrsReportParameterType.Properties);

			// An empty Properties value is rejected before anything is changed.
			if (string.IsNullOrEmpty(properties))
				throw new Exception("Select at least one report column.");

			string[] arSelectedProperty = properties.Split(',');
			// More than 50 IDs is rejected before the XML is touched.
			if (arSelectedProperty.Length > 50)
				throw new Exception("Unable to create report: too much data to display. Reduce the number of properties to 50 or less.");
			List<PropertyRow> allProperties = Common.GetPropertyList();
			XmlNode[] aSelectedFields = Array.ConvertAll(arSelectedProperty, value =>
				{
					// An ID that is not numeric throws from Convert.ToInt32, and an ID with no
					// matching property throws on the null row.
					int propertyId = Convert.ToInt32(value);
					PropertyRow selectedProperty = allProperties.Find(item => item.ID == propertyId);
					string selectedPropertyValueType = selectedProperty.ValueType;
					// The RDL type name is adjusted: Size becomes Double and DateTimeUTC becomes
					// DateTime, while other value types pass through unchanged.
					if (
						string.Equals(selectedProperty.ValueType, "Size",
							StringComparison.Ordinal))
						selectedPropertyValueType = "Double";
					if (
						string.Equals(selectedProperty.ValueType, "DateTimeUTC",
							StringComparison.Ordinal))
						selectedPropertyValueType = "DateTime";
					return GetDataSetNode(selectedProperty.Name, selectedPropertyValueType);
				}
			);

			// Fields go into the first DataSets child that has a Name attribute; if that dataset
			// has no Fields element, they are not added.
			XmlNode firstDs = _xmlReport.DocumentElement["DataSets"].ChildNodes.Cast<XmlNode>().FirstOrDefault(xNodeDs => xNodeDs.Attributes?["Name"] != null);

			if (firstDs != null)
			{
				foreach (XmlNode selectedFieldNode in aSelectedFields)
				{
					firstDs["Fields"]?.AppendChild(selectedFieldNode);
				}
			}

			#region Build Header and Content

			var aHeaderNodes = new List<XmlNode>();
			var aGroupNodes = new List<XmlNode>();
			var aContentNodes = new List<XmlNode>();
			var aTablixMemberNodes = new List<XmlNode>();
			var aTablixColumnNodes = new List<XmlNode>();
			var groupByValue = string.Empty;
			var groupByFields = new Dictionary<string, string>();

			if (!string.IsNullOrEmpty(GetParamValueByType(SsrsReportParameterType.GroupBy)))
			{
				// GroupBy is either a plain field name or an XML list whose child nodes carry
				// isSelectedField, value and aggregateFunction attributes; text that does not
				// parse as XML is taken as the plain field name.
				var paramValue = GetClsCompliantText(GetParamValueByType(SsrsReportParameterType.GroupBy));
				var xmlGroupBy = new XmlDocument();
				var isXml = false;
				try
				{
					xmlGroupBy.LoadXml(paramValue);
					isXml = true;
				}
				catch
				{
					// Ignored
				}

				if (isXml == false)
				{
					groupByValue = paramValue;
				}
				else
				{
					//Collect groupByFields to dictionary
					foreach (XmlNode groupByNode in xmlGroupBy.DocumentElement.ChildNodes)
					{
						// The node with isSelectedField true names the group field, and the last
						// such node wins; the others map a field to an aggregate, such as value
						// "Size" with aggregateFunction "Sum".
						if (Convert.ToBoolean(groupByNode.Attributes["isSelectedField"].Value))
						{
							groupByValue = GetClsCompliantText(groupByNode.Attributes["value"].Value);
						}
						else
						{
							// Two aggregate nodes for the same field make Dictionary.Add throw.
							groupByFields.Add(GetClsCompliantText(groupByNode.Attributes["value"].Value), groupByNode.Attributes["aggregateFunction"].Value);
						}
					}
				}
			}

            if (string.IsNullOrEmpty(groupByValue)) {  // no group by field selected
                groupByFields.Clear();  // then aggregate fields are not used
            }

			// Found by display name, internal name or type; its Value decides whether groups start
			// expanded, and it is read only when a group-by field is set.
			SsrsReportParameter paramExpandGroups = GetParamByNameOrInternalNameOrType("Expand all groups in the report");

			var aProperties = Array.ConvertAll(arSelectedProperty, val =>
			{
				var propId = Convert.ToInt32(val);
				return allProperties.Find(item => item.ID == propId);
			});

			// The template textboxes and column are cloned from the existing table so generated
			// cells keep the template's styling; each use clones again, because a node can be
			// inserted in only one place.
			XmlNode ttceTmpl = _xmlReport.DocumentElement.SelectSingleNode("//ns:CellContents/ns:Textbox[@Name = 'contentObjectId']", _namespaceManager)?.CloneNode(true);
			XmlNode ttceTmplHeader = _xmlReport.DocumentElement.SelectSingleNode("//ns:CellContents/ns:Textbox[@Name = 'headerObjectId']", _namespaceManager)?.CloneNode(true);
			XmlNode tcTmpl = _xmlReport.DocumentElement.SelectSingleNode("//ns:TablixColumns/ns:TablixColumn", _namespaceManager)?.CloneNode(true);

			if (ttceTmpl == null)
			{
				throw new Exception("Tablix cells template 'contentObjectId' does not found.");
			}
			
			if (ttceTmplHeader == null)
			{
				throw new Exception("Tablix header cells template 'headerObjectId' does not found.");
			}
			
			foreach (PropertyRow property in aProperties)
			{
				aTablixColumnNodes.Add(tcTmpl != null ? tcTmpl.CloneNode(true) : null);
				aHeaderNodes.Add(GetHeaderNode(ttceTmplHeader.CloneNode(true), property.Name, property.DisplayName, property.ValueType));
				// The detail value is the field expression, wrapped in Code.GetLocDate for
				// DateTimeUTC properties: =Fields!Size.Value, or
				// =Code.GetLocDate(Fields!Created.Value).
				string contentFormula = "=Fields!{0}.Value";
				if (property.ValueType == "DateTimeUTC")
					contentFormula = "=Code.GetLocDate(Fields!{0}.Value)";
				string contentValue = string.Format(contentFormula, GetClsCompliantText(property.Name));
				if (string.IsNullOrEmpty(groupByValue)) //if didn't check group by parameter
				{
					aContentNodes.Add(GetContentNode(ttceTmpl.CloneNode(true), property.Name, contentValue));
				}
				else // if group by parameter is checked
				{
					// With grouping, the grouped column's detail cell is empty and its value shows
					// in the group row instead. Aggregated columns get =Sum(Fields!Size.Value)
					// style totals in the group row, and other columns leave their group row cell
					// empty.
					if (GetClsCompliantText(property.Name) == groupByValue)
					{
						aContentNodes.Add(GetContentNode(ttceTmpl.CloneNode(true), property.Name, string.Empty));
						aGroupNodes.Add(GetGroupContentNode(ttceTmplHeader.CloneNode(true), property.Name, contentValue, paramExpandGroups.Value));
					}
					else
					{
						if (groupByFields.ContainsKey(GetClsCompliantText(property.Name))) //isGroupingField
						{
							string groupingFormula = "={0}(Fields!{1}.Value)";
							if (property.ValueType == "DateTimeUTC")
								groupingFormula = "={0}(Code.GetLocDate(Fields!{1}.Value))";
							string groupingValue = string.Format(groupingFormula,
								groupByFields[GetClsCompliantText(property.Name)],
								GetClsCompliantText(property.Name));
							aContentNodes.Add(GetContentNode(ttceTmpl.CloneNode(true), property.Name, contentValue));
							aGroupNodes.Add(GetGroupContentNode(ttceTmplHeader.CloneNode(true), property.Name, groupingValue));
						}
						else //is not grouping field
						{
							aContentNodes.Add(GetContentNode(ttceTmpl.CloneNode(true), property.Name, contentValue));
							aGroupNodes.Add(GetGroupContentNode(ttceTmplHeader.CloneNode(true), property.Name, string.Empty));
						}
					}
				}
				// One TablixMember per column keeps the column hierarchy the same size as the
				// column list.
				aTablixMemberNodes.Add(_xmlReport.CreateElement("TablixMember", GetConstBaseNsUri()));
			}
			#endregion

            #region Update Table
            // The template layout is assumed: the first TablixRow is the header and the last is
            // the detail row, and both rows' cells and the column list are replaced.
            var nodeTablix = _xmlReport.DocumentElement.SelectSingleNode("//ns:Body/ns:ReportItems/ns:Tablix", _namespaceManager);
            var nodeRows = nodeTablix["TablixBody"]["TablixRows"];
            nodeRows.LastChild["TablixCells"].RemoveAll(); //contentRow
            foreach (XmlNode ContentNode in aContentNodes)
            {
                nodeRows.LastChild["TablixCells"].AppendChild(ContentNode);
            }
            nodeRows.FirstChild["TablixCells"].RemoveAll(); //HeaderRow
            foreach (XmlNode HeaderNode in aHeaderNodes)
            {
                nodeRows.FirstChild["TablixCells"].AppendChild(HeaderNode);
            }

            nodeTablix["TablixBody"]["TablixColumns"].RemoveAll(); //TablixColumn
            foreach (XmlNode TablixColumn in aTablixColumnNodes)
            {
                nodeTablix["TablixBody"]["TablixColumns"].AppendChild(TablixColumn);
            }

            if (aGroupNodes.Count > 0)
            {
                // The group row goes right after the header, so with grouping the rows are header,
                // group, detail.
                nodeRows.InsertAfter(GetGroupRowNode(aGroupNodes.ToArray()), nodeRows.FirstChild);
            }

            nodeTablix["TablixColumnHierarchy"]["TablixMembers"].RemoveAll();
            foreach (XmlNode tablixMemberNode in aTablixMemberNodes)
            {
                nodeTablix["TablixColumnHierarchy"]["TablixMembers"].AppendChild(tablixMemberNode);
            }
            #endregion

            #region Update Sort

            XmlNode sortNode = null;
			if (!string.IsNullOrEmpty(GetParamValueByType(SsrsReportParameterType.SortBy)))
			{
				//parse sort value
				string[] strSort = GetParamValueByType(SsrsReportParameterType.SortBy).Split(';');
				var propertyType = allProperties.Find(item => item.DisplayName == strSort[0] || item.Name == strSort[0]);
				sortNode = GetSortByNode(GetClsCompliantText(strSort[0]), strSort[1], propertyType.ValueType);
			}

			var aGroupEndNodes = new List<XmlNode>();
			if (!string.IsNullOrEmpty(groupByValue)) //Has GroupBy Parameter value
			{
                // The group field's property is found by a suffix match on its display name or
                // name.
                var displayName = allProperties.Find(item => item.DisplayName.EndsWith(groupByValue) || item.Name.EndsWith(groupByValue)); 
                
                // Without an explicit sort, grouped reports sort ascending by the group field.
                if (sortNode == null) //add GroupBy SortyBy if user select another
				{
					sortNode = GetSortByNode(groupByValue, "Ascending", displayName.ValueType);
				}
				// The last row member receives Group, then SortExpressions, then the drill-down
				// members, in that order.
				aGroupEndNodes.Add(GetGroupByNode(groupByValue, displayName.ValueType));
				aGroupEndNodes.Add(sortNode);
				aGroupEndNodes.Add(GetDrillDownNode(groupByValue, paramExpandGroups.Value));
			}

            // Update tablix with new values if exist
            nodeTablix["TablixRowHierarchy"]["TablixMembers"].LastChild.RemoveAll(); //Tablixcolumn : last member
			if (aGroupEndNodes.Count > 0)
			{
				foreach (XmlNode gtEndNode in aGroupEndNodes)
				{
					nodeTablix["TablixRowHierarchy"]["TablixMembers"].LastChild.AppendChild(gtEndNode);
				}
			}
			else //GroupBy nothing, just default
			{
				// Without grouping, the member gets a plain Details group and any sort goes on the
				// Tablix itself.
				nodeTablix["TablixRowHierarchy"]["TablixMembers"].LastChild.AppendChild(GetEmptyRowHierarchy());
				//sortnode
				if (sortNode != null)
				{
					nodeTablix.AppendChild(sortNode);
				}
			}
            #endregion

            #region Update Visibility
            // The first Group under a TablixMember in document order names the group. Background
            // expressions containing "[GroupName]" get that name in quotes, or Nothing when the
            // group is Details.
            string visibilityName = _xmlReport.DocumentElement.SelectSingleNode("//ns:TablixMember/ns:Group", _namespaceManager)?.Attributes?["Name"].Value;
            XmlNodeList visibilities = _xmlReport.DocumentElement.SelectNodes("//ns:Style/ns:BackgroundColor", _namespaceManager);
            if (!string.IsNullOrEmpty(visibilityName) && visibilities != null)
            {
                foreach (XmlNode xmlNode in visibilities)
                {
                    xmlNode.InnerText = xmlNode.InnerText?.Replace("\"[GroupName]\"", visibilityName == "Details" ? "Nothing" : "\"" + visibilityName + "\"");
                }
            }
            // Allows 2.5in per column; UpdateReportSizes acts only above 11in, so five or more
            // columns widen the page (five columns give 12.5in).
            UpdateReportSizes(_xmlReport, arSelectedProperty.Length * 2.5);
			#endregion
		}

		/// <summary>
		/// Converts "cm" or "in" text to inches, ignoring case: "2.54cm" gives about 1.0 and
		/// "1.5in" gives 1.5. Any other unit or an unparsable number gives 0, since a failed
		/// TryParse leaves 0.
		/// </summary>
		public static double GetInchesFromString(string strvalue)
		{
			var result = 0.0;
			// A null input throws here.
			strvalue = strvalue.ToLower();
			if (strvalue.EndsWith("cm")) //cm value
			{
				strvalue = strvalue.Replace("cm", "");
				if (double.TryParse(strvalue, NumberStyles.Float, CultureInfo.InvariantCulture,
					out result))
				{
					result *= 0.3937008;
				}
			}
			else if (strvalue.EndsWith("in")) //inch value
			{
				strvalue = strvalue.Replace("in", "");
				double.TryParse(strvalue, NumberStyles.Float,
					CultureInfo.InvariantCulture,
					out result);
			}

			return result;
		}

		/// <summary>
		/// Swaps the base64 ImageData of the fixed-name embedded header image for the server's
		/// custom header bytes; a missing or empty setting leaves the report as it is.
		/// </summary>
		private void SetCustomHeaderImage(XmlDocument xmlReport)
		{
			var settings = Common.GetServerSettings(false);
			if (settings.CustomReportHeader == null || settings.CustomReportHeader.Length == 0) return;

			XmlNode headerNode = xmlReport.DocumentElement?.SelectSingleNode("//ns:EmbeddedImages/ns:EmbeddedImage[@Name=\"blueline3withveeamlogo\"]/ns:ImageData", _namespaceManager);

			// Nothing changes when the report has no embedded image with that name.
			if (headerNode != null) headerNode.InnerText = Convert.ToBase64String(settings.CustomReportHeader);
		}

		/// <summary>
		/// Uses en-US formatting so the decimal separator is always a point: 12.5 gives "12.5in"
		/// whatever the server culture.
		/// </summary>
		public static string FormatAsInch(double value)
		{
			var ci = CultureInfo.GetCultureInfo("en-US");
			return value.ToString(ci.NumberFormat) + "in";
		}

		private void UpdateReportSizes(XmlDocument xmlReport, double size)
		{
			// Widens only above 11 inches. The report width becomes size+0.4, page and interactive
			// width size+0.5, and the first footer and body Image widths become size; 12.5 gives
			// 12.9in and 13in.
			if (size > 11)
			{
				var newTotalWidth = size + 0.4;
				var pageWidth = size + 0.5;
				SetReportWidth(xmlReport, newTotalWidth);
				var rootNode = xmlReport.DocumentElement;
				if (rootNode != null)
				{
					var pageWidthNode = rootNode.SelectSingleNode("//ns:Page/ns:PageWidth", _namespaceManager);
					if (pageWidthNode != null)
					{
						pageWidthNode.InnerText = FormatAsInch(pageWidth);
					}

					if (rootNode.SelectSingleNode("//ns:Page/ns:InteractiveWidth", _namespaceManager) != null)
					{
						rootNode.SelectSingleNode("//ns:Page/ns:InteractiveWidth", _namespaceManager).InnerText = FormatAsInch (pageWidth);
					}

					if (rootNode.SelectSingleNode("//ns:Page/ns:PageFooter", _namespaceManager)?["ReportItems"]?["Image"]?["Width"] != null)
					{
						rootNode.SelectSingleNode("//ns:Page/ns:PageFooter", _namespaceManager)!["ReportItems"]!["Image"]!["Width"]!.InnerText = FormatAsInch (size);
					}
					if (rootNode.SelectSingleNode("//ns:Body/ns:ReportItems", _namespaceManager)?["Image"]?["Width"] != null)
					{
						rootNode.SelectSingleNode("//ns:Body/ns:ReportItems", _namespaceManager)!["Image"]!["Width"]!.InnerText = FormatAsInch(size);
					}
				}
			}
		}

		//add width to report Element
		private void SetReportWidth(XmlDocument xmlReport, double size)
		{
			// Older layouts keep Width on the root, newer ones under ReportSections/ReportSection,
			// where the first match is set.
			if (xmlReport.DocumentElement?["Width"] != null)
				xmlReport.DocumentElement["Width"].InnerText = FormatAsInch(size);
			else
			{
				var xSize = xmlReport.DocumentElement?.SelectSingleNode("//ns:ReportSections/ns:ReportSection/ns:Width", _namespaceManager);
				if (xSize != null) xSize.InnerText = FormatAsInch(size);
			}
		}

		/// <summary>
		/// Turns the stored custom filter XML into a SQL condition fragment. Each filter child
		/// supplies parameter, condition, value and, from the second filter on, an and/or operator;
		/// Name contains O'Neil, then or Type equals VM, gives "  ([Name] like '%O''Neil%') or
		/// ([Type] = 'VM')".
		/// </summary>
		internal static string CustomFilter2Sql(string customFilter)
		{
			List<PropertyRow> propertyRows = Common.GetPropertyList();
			var result = string.Empty;
			var xDoc = new XmlDocument();
			// The stored root tag has no namespace declaration, so one is injected before parsing;
			// the whole text is then HTML-decoded.
			customFilter = customFilter.Replace("<custom:filters>", "<custom:filters xmlns:custom=\"http://www.w3.org/2001/XMLSchema-instance\">");
			xDoc.LoadXml(HttpUtility.HtmlDecode(customFilter));
			var i = 0;
			if (xDoc.DocumentElement != null)
				foreach (XmlNode xFilterNode in xDoc.DocumentElement)
				{
					var parameter = GetClsCompliantText(xFilterNode["custom:parameter"].InnerText);
					var condition = xFilterNode["custom:condition"].InnerText;
					var value = xFilterNode["custom:value"].InnerText;
					// The first filter's operator is ignored; any later one must be and/or, or the
					// call throws.
					var op = i > 0 ? GetSqlLogicalOperator(xFilterNode["custom:operator"].InnerText) : string.Empty;
					// The column name has leading underscores stripped and is bracket-quoted.
					var column = QuoteSqlIdentifier(parameter);

					// Any value that parses as a date uses the date conditions; for DateTimeUTC
					// properties the date is first converted to UTC.
					if (DateTime.TryParse(value, out var date))
					{
						PropertyRow propertyRow = propertyRows.Find(item => item.DisplayName == parameter || item.Name == parameter);
						if (propertyRow != null && (propertyRow.ValueType == "DateTimeUTC"))
						{
							date = date.ToUniversalTime();
						}
						result += $" {op} ({column} {GetConditionForDateTime(condition, date, column)})";
					}
					else
					{
						result += $" {op} ({column} {GetConditionByType(condition, value, column)})";
					}

					i++;
				}

			return result;
		}

		/// <summary>
		/// Date conditions compare whole days as ranges: equals spans the value to one day later,
		/// "more" starts on the next day, and "lessequals" ends before the next day. Dates use the
		/// sortable "s" pattern, and an unknown condition falls back to is not null.
		/// </summary>
		private static string GetConditionForDateTime(string condition, DateTime value, string parameter)
		{
			switch (condition)
			{
				case "dateequals":
					return $">= '{value:s}' AND {parameter} < '{value.AddDays(1):s}'";
				case "datenotequals":
					return $"is null or ({parameter} < '{value:s}' or {parameter} >= '{value.AddDays(1):s}')";
				case "dateless":
					return $"< '{value:s}'";
				case "datemore":
					return $">= '{value.AddDays(1):s}'";
				case "datelessequals":
					return $"< '{value.AddDays(1):s}'";
				case "datemoreequals":
					return $">= '{value:s}'";
				default:
					return "is not null";
			}
		}

		/// <summary>
		/// Text values have single quotes doubled. Numeric conditions insert the value bare only
		/// when it parses as a number, and quote it otherwise. The negative forms also accept NULL,
		/// since a NULL column never satisfies &lt;&gt; or not like.
		/// </summary>
		private static string GetConditionByType(string condition, string value, string parameter)
		{
			switch (condition)
			{
				case "equals":
					return "= '" + EscapeSqlText(value) + "'";
				case "notequals":
					return $"<> '{EscapeSqlText(value)}' or {parameter} is null";
				case "startswith":
					return "like '" + EscapeSqlText(value) + "%'";
				case "endswith":
					return "like '%" + EscapeSqlText(value) + "'";
				case "contains":
					return "like '%" + EscapeSqlText(value) + "%'";
				case "notcontains":
					return $"not like '%{EscapeSqlText(value)}%' or {parameter} is null";
				case "numequals":
					return "= " + SqlNumber(value);
				case "numnotequals":
					return $"<> {SqlNumber(value)} or {parameter} is null";
				case "numless":
					return "< " + SqlNumber(value);
				case "nummore":
					return "> " + SqlNumber(value);
				case "numlessequals":
					return "<= " + SqlNumber(value);
				case "nummoreequals":
					return ">= " + SqlNumber(value);
				default:
					return "is not null";
			}
		}

		private static string EscapeSqlText(string value)
		{
			// Doubles single quotes, so O'Neil becomes O''Neil.
			return value?.Replace("'", "''");
		}

		private static string QuoteSqlIdentifier(string name)
		{
			// Trims, doubles any ], and wraps in brackets: "a]b" becomes [a]]b].
			return "[" + (name ?? string.Empty).Trim().Replace("]", "]]") + "]";
		}

		private static string GetSqlLogicalOperator(string op)
		{
			// Returns the operator trimmed but in its original case.
			var trimmed = op?.Trim() ?? string.Empty;
			if (string.Equals(trimmed, "and", StringComparison.OrdinalIgnoreCase) ||
				string.Equals(trimmed, "or", StringComparison.OrdinalIgnoreCase))
			{
				return trimmed;
			}
			throw new InvalidOperationException("Unknown filter operator '" + op + "'");
		}

		private static string SqlNumber(string value)
		{
			// The invariant culture is used, so "1.5" counts as a number and "1,5" is quoted as
			// text.
			return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _)
				? value
				: "'" + EscapeSqlText(value) + "'";
		}

		/// <summary>
		///     Gets the cache key
		/// </summary>
		/// <returns></returns>
		public string GetCacheKey()
		{
			// Joins the per-dataset keys in DataSetNames order, each followed by "_".
			string cacheKey = string.Empty;
			foreach (string dataSetName in DataSetNames)
				cacheKey += GetRdlParamsContentString(dataSetName) + "_";
			return cacheKey;
		}

		public string GetCacheKey(string datasetName)
		{
			return GetRdlParamsContentString(datasetName);
		}

		/// <summary>
		///     Gets string of the @ParamName1_ParamValue1_@ParamName2_ParamValue2_@ParamName3_ParamValue3
		///     Used for Caching purpose.
		/// </summary>
		/// <returns></returns>
		private string GetRdlParamsContentString(string dataset)
		{
			// The key is the dataset name plus, for each named query parameter, _PARAM, the
			// referenced report parameter and its RDL default, or Null when empty; dataset dsMain
			// using =Parameters!Days.Value with default 7 gives dsMain_PARAMDays_7.
			string result = dataset;
			XmlNode datasetNode = _xmlReport.DocumentElement["DataSets"].SelectSingleNode("ns:DataSet[@Name='" + dataset + "']", _namespaceManager);
			if (datasetNode?["Query"]["QueryParameters"] != null)
				foreach (XmlNode param in datasetNode["Query"]["QueryParameters"].ChildNodes)
				{
					if (param?.Attributes?["Name"] != null)
					{
						string paramName = param["Value"].InnerText.Replace("=Parameters!", string.Empty).Replace(".Value", string.Empty);
						string paramValue = GetRdlParamValue(paramName);
						result += "_PARAM" + paramName + "_" + (!string.IsNullOrEmpty(paramValue) ? paramValue : "Null");
					}
				}

			return result;
		}

		public DataSet GetParamDatasetScheduling(string paramName, SqlConnection connection, int timeOut, string sid)
		{
			// The wrapper overloads differ only in how the connection is obtained and which
			// ParamOptions flags they pass.
			return GetParamDataSet(paramName, connection, new ParamOptions(timeOut, false, false, true, sid));
		}

		public DataSet GetParamDatasetLocalReporting(string paramName, string connectionString, int timeOut, string sid)
		{
			// This overload opens and disposes its own connection; the returned DataSet is already
			// filled.
			using (SqlConnectionExt connection = new SqlConnectionExt(connectionString))
			{
				return GetParamDataSet(paramName, connection.Connection, new ParamOptions(timeOut, true, false, false, sid));
			}
		}

		public DataSet GetParamDatasetLocalReporting(string paramName, SqlConnectionExt connectionExt, int timeOut, string sid)
		{
			return GetParamDataSet(paramName, connectionExt.Connection, new ParamOptions(timeOut, true, false, false, sid));
		}

		public DataSet GetParamDataSet(string parameterName, string connectionString, int timeOut)
		{
			using (SqlConnectionExt connection = new SqlConnectionExt(connectionString))
			{
				return GetParamDataSet(parameterName, connection.Connection, new ParamOptions(timeOut, false, true, false, string.Empty));
			}
		}

		internal DataSet GetParamDataSet(string parameterName, SqlConnection connection, ParamOptions parameterOptions)
		{
			// Always returns one table named "result". An unknown dataset name gives that table
			// empty and runs no query.
			DataSet result = new DataSet();
			DataTable retVal = new DataTable("result");

			result.Tables.Add(retVal);
			XmlNode dataSet = _xmlReport.DocumentElement?["DataSets"]?.SelectSingleNode("ns:DataSet[@Name='" + parameterName + "']", _namespaceManager);
			if (dataSet != null)
			{
				// Only fields with both DataField and rd:TypeName become columns; the column type
				// comes from Type.GetType on names such as System.String.
				if (dataSet["Fields"]?.ChildNodes != null)
				{
					foreach (XmlNode field in dataSet["Fields"].ChildNodes)
					{
						if (field["DataField"] != null && field["rd:TypeName"] != null)
						{
							string column = field["DataField"].InnerText;
							string columnType = field["rd:TypeName"].InnerText;
							retVal.Columns.Add(column, Type.GetType(columnType));
						}
					}
				}

				string commandText = dataSet["Query"]["CommandText"].InnerText;
				// Only the exact text StoredProcedure selects a stored procedure; any other text,
				// or a missing element, runs as text.
				string commandType = "Text";
				if (dataSet["Query"]["CommandType"] != null)
				{
					commandType = dataSet["Query"]["CommandType"].InnerText;
				}
				
				SqlCommand sqlcommand = new SqlCommand
				{
					Connection = connection,
					CommandTimeout = parameterOptions.TimeOut,
					CommandType = (commandType == @"StoredProcedure" ? CommandType.StoredProcedure : CommandType.Text),
					CommandText = commandText
				};

				if (dataSet["Query"]["QueryParameters"] != null)
				{
					// ToDictionary throws if two parameters share an InternalName or two template
					// parameters share a Name.
					Dictionary<string, SsrsReportParameter> paramDictionaryValues = ReportParameters.ToDictionary(p => p.InternalName);
					Dictionary<string, SsrsReportParameter> paramDictionaryDefaults = ReportDefinition.ReportParameters.ToDictionary(p => p.Name);

					foreach (XmlNode queryParam in dataSet["Query"]["QueryParameters"].ChildNodes)
					{
						if (queryParam?.Attributes?["Name"] != null)
						{
							// Every @ is removed from the SQL parameter name. The RDL value is
							// either =Parameters!X.Value, which names report parameter X, or a
							// literal.
							string qParamName = queryParam.Attributes["Name"].Value.Replace("@", "");
							string qParamDefaultValue = null;
							if (queryParam["Value"] != null && !string.IsNullOrEmpty(queryParam["Value"].InnerText) && queryParam["Value"].InnerText.Contains("=Parameters!"))
							{
								qParamDefaultValue = queryParam["Value"].InnerText.Replace("=Parameters!", string.Empty).Replace(".Value", string.Empty);
							}

							// A literal value is passed as text, and an empty or missing value
							// becomes DBNull.
							if (string.IsNullOrEmpty(qParamDefaultValue))
							{
								// add null
								if (queryParam["Value"] == null || string.IsNullOrEmpty(queryParam["Value"].InnerText))
								{
									sqlcommand.Parameters.AddWithValue(qParamName, DBNull.Value);
								}
								else
								{
									sqlcommand.Parameters.AddWithValue(qParamName, queryParam["Value"].InnerText);
								}
							}
							else //Parse Value for getting parametr on report without values
							{
								// RDL mode reads the referenced parameter's default from the XML;
								// IsDashboard and IsScheduling are forced to "true" when the
								// matching option is set, and an empty result becomes DBNull.
								if (parameterOptions.UseRdlParams)
								{
									string paramValue = GetRdlParamValue(qParamDefaultValue);
									if (parameterOptions.DashboardSnapshot)
									{
										if (qParamDefaultValue == CONST_DATASET_PARAM_DASHBOARD)
											paramValue = "true";
									}
									if (parameterOptions.Scheduling)
									{
										if (qParamDefaultValue == CONST_DATASET_PARAM_SCHEDULING)
											paramValue = "true";
									}
									if (!string.IsNullOrEmpty(paramValue))
									{
										sqlcommand.Parameters.AddWithValue(qParamName, paramValue);
									}
									else
									{
										sqlcommand.Parameters.AddWithValue(qParamName, DBNull.Value);
									}
								}
								else //Non RdlParas, use Parameters dictionary
								{
									// Otherwise the parameter model is looked up by internal name,
									// and unknown names fall back to the RDL default.
									var parameter = paramDictionaryValues.ContainsKey(qParamDefaultValue) ? paramDictionaryValues[qParamDefaultValue] : null;

									if (parameter == null)
									{
										string paramValue = GetRdlParamValue(qParamDefaultValue);
										if (!string.IsNullOrEmpty(paramValue))
										{
											sqlcommand.Parameters.AddWithValue(qParamName, paramValue);
										}
										else
										{
											sqlcommand.Parameters.AddWithValue(qParamName, DBNull.Value);
										}
									}
									else
									{
										// These overrides change the Value on the parameter object
										// itself, not only the SQL value.
										if (parameterOptions.DashboardSnapshot)
										{
											//Dashboard only
											if (parameter.InternalName == CONST_DATASET_PARAM_DASHBOARD)
												parameter.Value = "true";
										}
										if (parameterOptions.Scheduling)
										{
											//Scheduling only
											if (parameter.InternalName == CONST_DATASET_PARAM_SCHEDULING)
												parameter.Value = "true";
										}

										//if parameter don"t have grouptype
										if (string.IsNullOrEmpty(parameter.GroupType))
										{
											// Ungrouped parameters send DBNull when empty and
											// otherwise the MakeParamValue text, which turns
											// custom filters into SQL.
											if (string.IsNullOrEmpty(parameter.Value))
											{
												sqlcommand.Parameters.AddWithValue(qParamName, DBNull.Value);
											}
											else
											{
												sqlcommand.Parameters.AddWithValue(qParamName, MakeParamValue(parameter, parameter.Value));
											}
										}
										else //if parameter has grouptype - use enother algoritm
										{
											// Grouped parameters send their value only when their
											// group selects them: a radio member when the group's
											// Value (or DefaultValue) equals its GroupValue, and a
											// checkbox member when the group value parses as true.
											// Otherwise they send DBNull.
											switch (parameter.GroupType)
											{
												case "radio":
												{
													if (!paramDictionaryDefaults.ContainsKey(parameter.GroupName))
													{
														throw new InvalidOperationException("Invalid parameters group '" + parameter.GroupName + "'");
													}

													var groupParamdef = paramDictionaryDefaults[parameter.GroupName]; //defaul of radio switcher group
													if (string.Equals(parameter.GroupValue, groupParamdef.Value ?? groupParamdef.DefaultValue, StringComparison.Ordinal))
													{
														sqlcommand.Parameters.AddWithValue(qParamName, MakeParamValue(parameter, parameter.Value));
													}
													else
													{
														sqlcommand.Parameters.AddWithValue(qParamName, DBNull.Value);
													}
													break;
												}
											
												case "checkbox":
												{
													if (!paramDictionaryDefaults.ContainsKey(parameter.GroupName))
													{
														throw new InvalidOperationException("Invalid parameters group '" + parameter.GroupName + "'");
													}

													var groupParamdef = paramDictionaryDefaults[parameter.GroupName];
													if (!bool.TryParse(groupParamdef.Value ?? groupParamdef.DefaultValue, out var rscheckvalue) || !rscheckvalue)
													{
														sqlcommand.Parameters.AddWithValue(qParamName, DBNull.Value);
													}
													else
													{
														sqlcommand.Parameters.AddWithValue(qParamName, MakeParamValue(parameter, parameter.Value));
													}
													break;
												}
												default:
													// Any group type other than radio or checkbox stops
													// the fill with an exception.
													throw new ArgumentOutOfRangeException("Unknown group type '" + parameter.GroupType + "'");
											}
										}
									}
								}
							}
						}
					}

					// For stored procedures with a SID option, SID is set or overwritten only if
					// the procedure declares it, with the name compared in upper case. The command
					// text must be a two-part schema.procedure name; brackets are allowed.
					if (sqlcommand.CommandType == CommandType.StoredProcedure &&
						!string.IsNullOrEmpty(parameterOptions.Sid))
					{
						var arrib = commandText.Split('.');
						List<DBClasses.DbStoredProcedureParameter> spInfo = SSRS.GetStoredProcedureInfo(connection, arrib[0].Replace("[", "").Replace("]", ""), arrib[1].Replace("[", "").Replace("]", ""));
						if (spInfo.Find(item => item.ParameterName.ToUpper() == CONST_DATASET_PARAM_SID) != null)
						{
							if (!sqlcommand.Parameters.Contains(CONST_DATASET_PARAM_SID))
							{
								sqlcommand.Parameters.AddWithValue(CONST_DATASET_PARAM_SID, parameterOptions.Sid);
							}
							else
							{
								sqlcommand.Parameters[CONST_DATASET_PARAM_SID].Value = parameterOptions.Sid;
							}
						}
					}
				}

				// Logs the command text before and the row count after filling.
				Logger.Info("[Fill dataset] {0} loading...", sqlcommand.CommandText);
				using (SqlDataAdapter sqlda = new SqlDataAdapter(sqlcommand))
				{
					// Rows are loaded through QueryRepeater into the typed table built above.
					QueryRepeater.FillDataTable(sqlda, retVal);
				}
				Logger.Info("[Fill dataset] {0} loaded. Datatable contains: {1} rows", sqlcommand.CommandText, retVal.Rows.Count);
			}

			return result;
		}
		/// <summary>
		/// Overrides query in dataset with custom query.
		/// </summary>
		/// <param name="datasetname">Name of the dataset</param>
		/// <param name="isText">True if query is a sql-expresion, false otherwise as default StoredProcedure is set</param>
		/// <param name="newQuery">New query</param>
		public void OverrideDatasetQuery(string datasetname, bool isText, string newQuery)
		{
			// Rewrites one dataset's command text. CommandType changes only when the element
			// already exists, so an absent element keeps the Text default even when isText is
			// false. The report is saved only when the XML changed.
			var dataset = _xmlReport.DocumentElement?["DataSets"]?.SelectSingleNode("ns:DataSet[@Name='" + datasetname + "']", _namespaceManager);
			if (dataset != null)
			{
				dataset["Query"]["CommandText"].InnerText = newQuery;
				var querytype = isText ? "Text": "StoredProcedure";
				if (dataset["Query"]["CommandType"] != null)
				{
					dataset["Query"]["CommandType"].InnerText = querytype;
				}
			}
			if (rs_Report.Definition != _xmlReport.OuterXml)
			{
				Modifier = RowModifier.Changed;
				SaveXmlToTemplate();
			}
		}

		private string GetRdlParamValue(string rdlParamName)
		{
			// Returns the first default value of the named RDL parameter, or "" when the parameter
			// or its default is missing.
			string result = "";

			string query = "//ns:ReportParameters/ns:ReportParameter[@Name='" + rdlParamName + "']";
			if (_xmlReport.DocumentElement != null)
			{
				XmlNode paramXNode = _xmlReport.DocumentElement.SelectSingleNode(query, _namespaceManager);
				var xDefaultValue = paramXNode?["DefaultValue"];
				if (xDefaultValue?["Values"]?["Value"] != null)
					result = xDefaultValue["Values"]["Value"].InnerText;
			}

			return result;
		}

		public string Export()
		{
			// Processes the report first, then adds ReportPackName and ReportDefinitionName to the
			// metadata block when they are missing. These additions appear in the returned XML and
			// the live document, but are not passed through SetDefinitionXml to the row.
			Process();
			if (_xmlReport.DocumentElement != null)
			{
				XmlNode xMetaInfo = _xmlReport.DocumentElement.SelectSingleNode("//custom:CylenoReporterMetaInformation", _namespaceManager);
				if (xMetaInfo != null && xMetaInfo["custom:ReportPackName"] == null)
				{
					var xnRPN = _xmlReport.CreateElement("custom", "ReportPackName", CustomSchemaNsUri);
					xnRPN.InnerText = ReportDefinition.ReportPack.UID;
					xMetaInfo.AppendChild(xnRPN);
				}

				if (xMetaInfo != null && xMetaInfo["custom:ReportDefinitionName"] == null)
				{
					var xnRDN = _xmlReport.CreateElement("custom", "ReportDefinitionName", CustomSchemaNsUri);
					xnRDN.InnerText = ReportDefinition.ReportDefinition.UID;
					xMetaInfo.AppendChild(xnRDN);
				}
			}

			return _xmlReport.OuterXml;
		}

		/// <summary>
		///     Gets the report data source.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="timeOut"></param>
		/// <param name="sid"></param>
		/// <returns>
		///     DataSource Name + DataTable
		/// </returns>
		public Dictionary<string, DataTable> GetReportDataSource(string connectionString, double timeOut, string sid)
		{
			// Runs every dataset on one shared connection and keys each table by dataset name. The
			// double timeout is rounded by Convert.ToInt32, which rounds halves to even, so 30.5
			// gives 30.
			var result = new Dictionary<string, DataTable>();

			using (SqlConnectionExt connection = new SqlConnectionExt(connectionString))
			{
				DataSetNames.ForEach(dsn =>
					{
						DataSet ds = GetParamDatasetLocalReporting(dsn, connection, Convert.ToInt32(timeOut), sid);
						result.Add(dsn, ds.Tables[0]);
					}
				);
			}

			return result;
		}

		public Dictionary<string, DataTable> GetReportDataSourceScheduling(SqlConnection connection, int timeOut, string sid)
		{
			// Same as GetReportDataSource, but on a caller's connection, which this method does
			// not dispose.
			var result = new Dictionary<string, DataTable>();

			foreach (string dsn in DataSetNames)
			{
				DataSet ds = GetParamDatasetScheduling(dsn, connection, timeOut, sid);
				result.Add(dsn, ds.Tables[0]);
			}

			return result;
		}

		public Dictionary<string, string> ReportItems
		{
			get
			{
				// Maps an XPath selector for each named Tablix or Chart in the first ReportItems
				// node to a label: "Table", the chart's first title caption, or "Chart". Other
				// item types are left out.
				var result = new Dictionary<string, string>();
				if (_xmlReport.DocumentElement != null)
				{
					XmlNode reportItemsNode = _xmlReport.DocumentElement.SelectSingleNode("//ns:ReportItems", _namespaceManager);
					int TableCtr = 0;
					int ChartCtr = 0;
					if (reportItemsNode != null)
					{
						foreach (XmlNode childNode in reportItemsNode.ChildNodes)
						{
							if (childNode.Attributes?["Name"] != null)
							{
								// The key format matches the selector AppendReportItem returns and
								// the datasourceName the item methods below accept.
								string query = $"//ns:ReportItems/ns:{childNode.Name}[@Name=\"{childNode.Attributes["Name"].Value}\"]";

								switch (childNode.Name)
								{
									case "Tablix":
										{
											result.Add(query, "Table");
											TableCtr++;
											break;
										}
									case "Chart":
										{
											// Titled charts use their caption and are not counted,
											// so only untitled charts are numbered.
											XmlNodeList chartTitles = childNode["ChartTitles"]?.ChildNodes;
											if (chartTitles != null && chartTitles.Count > 0)
											{
												XmlNode caption = chartTitles[0]["Caption"];
												result.Add(query, caption?.InnerText);
											}
											else
											{
												result.Add(query, "Chart");
												ChartCtr++;
											}
											break;
										}
								}
							}
						}
					}

					// Numbering applies only when there are two or more: two tables become "Table
					// 1" and "Table 2", while a single one stays "Table".
					int i = 1;
					if (TableCtr > 1)
					{
						foreach (KeyValuePair<string, string> item in result)
						{
							if (item.Value == "Table")
							{
								result[item.Key] = $"{item.Value} {i}";
								i++;
							}
						}
					}

					i = 1;
					if (ChartCtr > 1)
					{
						foreach (KeyValuePair<string, string> item in result)
						{
							if (item.Value == "Chart")
							{
								result[item.Key] = $"{item.Value} {i}";
								i++;
							}
						}
					}
				}

				return result;
			}
		}

		public string AppendReportItem(XmlNode xNode)
		{
			// Recreates the element in the report namespace with only its Name attribute and inner
			// XML, appends it to the first ReportItems node, and returns the selector for it.
			string result = $"//ns:ReportItems/ns:{xNode.Name}[@Name=\"{xNode.Attributes["Name"].Value}\"]";
			XmlNode reportItemsNode = _xmlReport.DocumentElement.SelectSingleNode("//ns:ReportItems", _namespaceManager);
			XmlNode newNode = _xmlReport.CreateElement("", xNode.Name, GetConstBaseNsUri());
			XmlAttribute xNameAttr = _xmlReport.CreateAttribute("Name");
			xNameAttr.Value = xNode.Attributes["Name"].Value;
			newNode.Attributes.Append(xNameAttr);
			newNode.InnerXml = xNode.InnerXml;
			reportItemsNode.AppendChild(newNode);
			return result;
		}

		public void ClearAllItemsExceptSpecified(string datasourceName)
		{
			// datasourceName is an XPath selector. Everything in the first ReportItems node except
			// that item and the lbReportName title is removed; an empty selector keeps only the
			// title.
			XmlNode physitem = null;
			if (!string.IsNullOrEmpty(datasourceName))
			{
				physitem = _xmlReport.DocumentElement.SelectSingleNode(datasourceName, _namespaceManager);
			}
			XmlNode rptHeader = _xmlReport.DocumentElement.SelectSingleNode("//ns:Textbox[@Name=\"lbReportName\"]", _namespaceManager);
			XmlNode rptItems = _xmlReport.DocumentElement.SelectSingleNode("//ns:ReportItems", _namespaceManager);
			// Removal waits for a second loop because ChildNodes is live, and removing during its
			// enumeration would skip nodes.
			var xDelChildren = new List<XmlNode>();
			foreach (XmlNode childNode in rptItems.ChildNodes)
			{
				if (!childNode.Equals(physitem) && !childNode.Equals(rptHeader))
				{
					xDelChildren.Add(childNode);
				}
			}

			foreach (XmlNode child in xDelChildren)
			{
				rptItems.RemoveChild(child);
			}
		}

		public void SetEntityFilter(string datasourceName, string sortExpression, int entryCount, string seriesFields, string categoryFields)
		{
			SetEntityFilter(datasourceName, sortExpression, entryCount, string.Empty, seriesFields, categoryFields);
		}

		public void SetEntityFilter(string datasourceName, string sortExpression, int entryCount, string dataSetName, string seriesFields, string categoryFields)
		{
			// Sets the item's DataSetName when one is given and, for a positive entryCount,
			// appends a new TopN filter on each call. With entryCount 10 and sortExpression
			// Fields!Size.Value, FilterExpression is =Fields!Size.Value and FilterValue is =10.
			XmlNode physitem = _xmlReport.DocumentElement.SelectSingleNode(datasourceName, _namespaceManager);
			if (!string.IsNullOrEmpty(dataSetName))
			{
				XmlNode dataSet = physitem["DataSetName"];
				if (dataSet == null)
				{
					XmlNode newData = _xmlReport.CreateElement("DataSetName", GetConstBaseNsUri());
					newData.InnerText = dataSetName;
					physitem.AppendChild(newData);
				}
				else
				{
					dataSet.InnerText = dataSetName;
				}
			}

			if (entryCount > 0)
			{
				XmlNode filters = physitem["Filters"];
				if (filters == null)
				{
					filters = _xmlReport.CreateElement("Filters", GetConstBaseNsUri());
					physitem.AppendChild(filters);
				}

				XmlNode filterNode = _xmlReport.CreateElement("Filter", GetConstBaseNsUri());
				XmlNode filterExpressionNode = _xmlReport.CreateElement("FilterExpression", GetConstBaseNsUri());
				string expression = sortExpression;
				// Without a sort expression the filter expression falls back to seriesFields, then
				// categoryFields.
				if (string.IsNullOrEmpty(expression) && !string.IsNullOrEmpty(seriesFields))
				{
					expression = seriesFields;
				}
				else if (string.IsNullOrEmpty(expression) && !string.IsNullOrEmpty(categoryFields))
				{
					expression = categoryFields;
				}

				filterExpressionNode.InnerText = "=" + expression;
				filterNode.AppendChild(filterExpressionNode);
				XmlNode operatorsNode = _xmlReport.CreateElement("Operator", GetConstBaseNsUri());
				operatorsNode.InnerText = "TopN";
				filterNode.AppendChild(operatorsNode);
				XmlNode filterValuesNode = _xmlReport.CreateElement("FilterValues", GetConstBaseNsUri());
				XmlNode filterValueNode = _xmlReport.CreateElement("FilterValue", GetConstBaseNsUri());
				filterValueNode.InnerText = "=" + entryCount;
				filterValuesNode.AppendChild(filterValueNode);
				filterNode.AppendChild(filterValuesNode);
				filters.AppendChild(filterNode);
			}
		}

		public void SetSortExpressionFilter(string datasourceName, string sortExpression, string sortDirection)
		{
			// Appends a SortExpression with "=" prefixed to the expression; empty input leaves the
			// report unchanged.
			if (string.IsNullOrEmpty(sortExpression))
			{
				return;
			}

			XmlNode physitem = _xmlReport.DocumentElement.SelectSingleNode(datasourceName, _namespaceManager);
			XmlNode sortExpressions = physitem["SortExpressions"];
			if (sortExpressions == null)
			{
				sortExpressions = _xmlReport.CreateElement("SortExpressions", GetConstBaseNsUri());
				physitem.AppendChild(sortExpressions);
			}

			XmlNode sortExpression2 = _xmlReport.CreateElement("SortExpression", GetConstBaseNsUri());
			XmlNode sortValue = _xmlReport.CreateElement("Value", GetConstBaseNsUri());
			sortValue.InnerText = "=" + sortExpression;
			sortExpression2.AppendChild(sortValue);
			XmlNode sortDirectionNode = _xmlReport.CreateElement("Direction", GetConstBaseNsUri());
			sortDirectionNode.InnerText = sortDirection;
			sortExpression2.AppendChild(sortDirectionNode);
			sortExpressions.AppendChild(sortExpression2);
		}

		public void SetReportStyles(string datasourceName, string dashboardWidth, string dashboardChartHeight, string dashboardTableHeight)
		{
			// Fits one item to a dashboard tile: the item and report widths take dashboardWidth,
			// page margins shrink to 0.0001cm, page header and footer are removed, and the item
			// moves to the top-left.
			XmlNode physitem = _xmlReport.DocumentElement.SelectSingleNode(datasourceName, _namespaceManager);
			XmlNode width = physitem["Width"];
			XmlNode rptWidth = _xmlReport.DocumentElement["Width"];
			width.InnerText = rptWidth.InnerText = dashboardWidth;
			if (_xmlReport.DocumentElement["Page"] != null)
			{
				XmlNode page = _xmlReport.DocumentElement["Page"];
				if (page["LeftMargin"] != null)
				{
					page["LeftMargin"].InnerText = "0.0001cm";
				}

				if (page["RightMargin"] != null)
				{
					page["RightMargin"].InnerText = "0.0001cm";
				}

				if (page["TopMargin"] != null)
				{
					page["TopMargin"].InnerText = "0.0001cm";
				}

				if (page["BottomMargin"] != null)
				{
					page["BottomMargin"].InnerText = "0.0001cm";
				}

				if (page["PageFooter"] != null)
				{
					page.RemoveChild(page["PageFooter"]);
				}

				if (page["PageHeader"] != null)
				{
					page.RemoveChild(page["PageHeader"]);
				}
			}

			if (physitem["Top"] != null)
			{
				physitem["Top"].InnerText = "0.0001cm";
			}

			if (physitem["Left"] != null)
			{
				physitem["Left"].InnerText = "0.0001cm";
			}

			// For a Tablix, item and body height become the table height, fonts, row heights,
			// toggles and actions are normalized or removed. These selectors start with //, so
			// they match across the whole document.
			if (physitem.Name == "Tablix")
			{
				XmlNode height = physitem["Height"];
				XmlNode rptHeight = _xmlReport.DocumentElement["Body"]["Height"];
				height.InnerText = rptHeight.InnerText = dashboardTableHeight;

				//font size
				XmlNodeList fontNodeList = physitem.SelectNodes("//ns:Paragraphs/ns:Paragraph/ns:TextRuns/ns:TextRun/ns:Style", _namespaceManager);
				foreach (XmlNode fontNode in fontNodeList)
				{
					if (fontNode["FontFamily"] != null)
					{
						fontNode["FontFamily"].InnerText = "Tahoma";
					}

					if (fontNode["FontSize"] != null)
					{
						fontNode["FontSize"].InnerText = "12pt";
					}

					if (fontNode["FontWeight"] != null)
					{
						fontNode["FontWeight"].InnerText = "Normal";
					}
				}

				//row height
				XmlNodeList xRowHeightNodeList = physitem.SelectNodes("//ns:TablixRows/ns:TablixRow/ns:Height", _namespaceManager);
				if (xRowHeightNodeList != null)
				foreach (XmlNode xRowHeightNode in xRowHeightNodeList)
				{
					xRowHeightNode.InnerText = "0.35in";
				}

				//settings for toggle
				XmlNodeList vislist = physitem.SelectNodes("//ns:Visibility/ns:ToggleItem", _namespaceManager);
				if (vislist != null)
				{
					foreach (XmlNode tgnode in vislist)
					{
						tgnode.ParentNode?.RemoveChild(tgnode);
					}
				}

				XmlNodeList drilNodeList = physitem.SelectNodes("//ns:ActionInfo", _namespaceManager);
				if (drilNodeList != null)
				{
					foreach (XmlNode drillNode in drilNodeList)
					{
						drillNode.ParentNode?.RemoveChild(drillNode);
					}
				}
			}
			else
			{
				// Charts take the chart height and lose their titles.
				XmlNode height = physitem["Height"];
				XmlNode rptHeight = _xmlReport.DocumentElement["Body"]["Height"];
				height.InnerText = rptHeight.InnerText = dashboardChartHeight;
				if (physitem["ChartTitles"] != null)
				{
					physitem.RemoveChild(physitem["ChartTitles"]);
				}
			}
		}

		public static string GetNameFromFieldValue(string value)
		{
			// "Fields!Size.Value" gives "Size".
			return value.Replace("Fields!", string.Empty).Replace(".Value", string.Empty);
		}

		public Dictionary<string, string> GetDataFields(string datasourceName)
		{
			var result = new Dictionary<string, string>();
			// Maps field expressions to display names for a Tablix or Chart selected by XPath;
			// other item types and unknown selectors give an empty map.
			XmlNode physitem = _xmlReport.DocumentElement?.SelectSingleNode(datasourceName, _namespaceManager);
			if (physitem != null)
			{
				if (physitem.Name == "Tablix")
				{
					// Headers come from the first row's cells, without duplicates.
					List<string> headerList = new List<string>();

					//headers
					foreach (XmlNode xColNode in physitem["TablixBody"]["TablixRows"].ChildNodes[0]["TablixCells"].ChildNodes)
					{
						if (xColNode.NodeType == XmlNodeType.Element)
						{
							XmlNode xHeaderNode = xColNode.SelectSingleNode("ns:CellContents/ns:Textbox/ns:Paragraphs/ns:Paragraph/ns:TextRuns/ns:TextRun/ns:Value", _namespaceManager);
							if (xHeaderNode != null && !headerList.Contains(xHeaderNode.InnerText))
							{
								headerList.Add(xHeaderNode.InnerText);
							}
						}
					}

					//content
					var groupingValues = new string[headerList.Count + 1];
					// Each later row writes its cells into groupingValues by column position, so
					// per column the last row with a non-empty value wins. The first character,
					// the leading "=", is dropped: =Fields!Size.Value becomes Fields!Size.Value.
					for (int rowNum = 1; rowNum < physitem["TablixBody"]["TablixRows"].ChildNodes.Count; rowNum++)
					{
						XmlNode rowNode = physitem["TablixBody"]["TablixRows"].ChildNodes[rowNum]["TablixCells"];
						if (rowNode != null)
						{
							int i = 0;
							foreach (XmlNode colNode in rowNode.ChildNodes)
							{
								if (colNode.NodeType == XmlNodeType.Element)
								{
									XmlNode dataNode =
										colNode.SelectSingleNode(
											"ns:CellContents/ns:Textbox/ns:Paragraphs/ns:Paragraph/ns:TextRuns/ns:TextRun/ns:Value", _namespaceManager);
									if (dataNode != null && !string.IsNullOrEmpty(dataNode.InnerText))
									{
										groupingValues[i] = dataNode.InnerText.Substring(1); //removing the first symbol of the content
									}

									i++;
								}
							}
						}
					}

					// Columns sharing an expression are joined: headers "Size" and "Total" over
					// one field give "Size, Total".
					for (int i = 0; i < headerList.Count; i++)
					{
						if (groupingValues[i] != null)
						{
							if (result.ContainsKey(groupingValues[i]))
							{
								result[groupingValues[i]] = result[groupingValues[i]] + ", " + headerList[i];
							}
							else
							{
								result.Add(groupingValues[i], headerList[i]);
							}
						}
					}
				}
				else if (physitem.Name == "Chart")
				{
					// Category members map the group expression's field to the group name, and the
					// label's field to its bare name; a later entry for the same key replaces the
					// earlier one.
					XmlNode groupingMembers = physitem["ChartCategoryHierarchy"]?["ChartMembers"];
					if (groupingMembers != null)
					{
						foreach (XmlNode chartGroupingBy in groupingMembers.ChildNodes)
						{
							//if chart use grouping by
							var chartMember = chartGroupingBy["Group"];
							if (chartMember?.Attributes?["Name"] != null)
							{
								string chartMemberName = chartMember.Attributes["Name"].Value;
								if (chartMember["GroupExpressions"] != null && chartMember["GroupExpressions"].ChildNodes.Count > 0)
								{
									string fieldVal = GetFieldValueFromFormula(chartMember["GroupExpressions"].ChildNodes[0].InnerText);
									if (!result.ContainsKey(fieldVal))
									{
										result.Add(fieldVal, chartMemberName);
									}
									else
									{
										result[fieldVal] = chartMemberName;
									}
								}
							}

							//chart group by headers
							var groupByHeaderNode = chartGroupingBy["Label"];

							if (groupByHeaderNode != null)
							{
								string fieldVal = GetFieldValueFromFormula(groupByHeaderNode.InnerText);
								string fieldName = GetNameFromFieldValue(fieldVal);

								if (!result.ContainsKey(fieldVal))
								{
									result.Add(fieldVal, fieldName);
								}
								else
								{
									result[fieldVal] = fieldName;
								}
							}
						}
					}

					//Series headers
					XmlNode chartSeriesList = physitem["ChartSeriesHierarchy"]?["ChartMembers"];
					if (chartSeriesList != null)
					{
						foreach (XmlNode chartGroupingBy in chartSeriesList.ChildNodes)
						{
							//if chart use grouping by
							var chartMember = chartGroupingBy["Group"];
							if (chartMember?.Attributes?["Name"] != null)
							{
								string chartMemberName = chartMember.Attributes["Name"].Value;
								if (chartMember["GroupExpressions"] != null && chartMember["GroupExpressions"].ChildNodes.Count > 0)
								{
									string fieldVal = GetFieldValueFromFormula(chartMember["GroupExpressions"].ChildNodes[0].InnerText);
									if (!result.ContainsKey(fieldVal))
									{
										result.Add(fieldVal, chartMemberName);
									}
									else
									{
										result[fieldVal] = chartMemberName;
									}
								}
							}
						}
					}

					// Each series maps its value field to the name from its Dashboard custom
					// property (with quotes removed) or, when it has no custom properties, its
					// legend text.
					if (physitem["ChartData"]?["ChartSeriesCollection"] != null)
					{
						foreach (XmlNode scNode in physitem["ChartData"]["ChartSeriesCollection"].ChildNodes)
						{
							string name = string.Empty;
							if (scNode["CustomProperties"]?.ChildNodes != null)
							{
								foreach (XmlNode propNode in scNode["CustomProperties"].ChildNodes)
								{
									if (propNode?["Name"] != null && propNode["Name"].InnerText == "Dashboard" && propNode["Value"] != null)
									{
										name = propNode["Value"].InnerText.Replace("\"", "");
									}
								}
							}
							else if (scNode["ChartItemInLegend"]?["LegendText"] != null)
							{
								name = scNode["ChartItemInLegend"]["LegendText"].InnerText;
							}

							if (scNode["ChartDataPoints"]?["ChartDataPoint"]?["ChartDataPointValues"] != null)
							{
								string fieldVal = GetFieldValueFromFormula(scNode["ChartDataPoints"]["ChartDataPoint"]["ChartDataPointValues"].InnerText);
								if (!result.ContainsKey(fieldVal))
								{
									result.Add(fieldVal, name);
								}
								else
								{
									result[fieldVal] = name;
								}
							}
						}
					}
				}
			}

			return result;
		}

		public static string GetFieldValueFromFormula(string value)
		{
			// Pulls the Fields!...Value reference out of an expression: =Sum(Fields!Size.Value)
			// gives Fields!Size.Value. The greedy .* spans from the first Fields! to the last
			// .Value.
			Match m = Regex.Match(value, "Fields!.*\\.Value", RegexOptions.IgnoreCase);
			if (m.Groups.Count > 0)
			{
				return m.Groups[0].Value;
			}

			return value;
		}

		public static string GetFieldNameFromFormula(string value)
		{
			// Same pattern with a capture group, so =Sum(Fields!Size.Value) gives Size.
			Match m = Regex.Match(value, "Fields!(.*)\\.Value", RegexOptions.IgnoreCase);
			if (m.Groups.Count > 1)
			{
				return m.Groups[1].Value;
			}

			return value;
		}

		public string GetDataSetName(string datasourceName)
		{
			// Returns the item's DataSetName, or "" when the item or the element is missing.
			XmlNode physitem = _xmlReport.DocumentElement?.SelectSingleNode(datasourceName, _namespaceManager);
			if (physitem?["DataSetName"] == null)
			{
				return string.Empty;
			}

			return physitem["DataSetName"].InnerText;
		}

		public void UpdateReportParametersWithDataBaseData(IEnumerable<ReportParameterValues> reportParameterValues)
		{
			// Supplied values are keyed by ExtensionItemParameterId and matched to each
			// parameter's Id; duplicate ids make ToDictionary throw.
			Dictionary<int, ReportParameterValues> reportParameterValuesDict = reportParameterValues?.
				ToDictionary(p => p.ExtensionItemParameterId) ?? new Dictionary<int, ReportParameterValues>();

			Dictionary<string, SsrsReportParameter> paramDefaultsDicrionary = ReportDefinition.ReportParameters.ToDictionary(k => k.Name);

			foreach (SsrsReportParameter reportParameter in ReportParameters)
			{
				// Ungrouped parameters take the supplied AdditionalValue when non-empty, else the
				// supplied Value, else their current value; TrySetParamValue then writes it into
				// the XML.
				if (string.IsNullOrEmpty(reportParameter.GroupType))
				{
					//get value from dictionary if exists
					string value = reportParameterValuesDict.ContainsKey(reportParameter.Id)
						? string.IsNullOrEmpty(reportParameterValuesDict[reportParameter.Id].AdditionalValue)
							? reportParameterValuesDict[reportParameter.Id].Value
							: reportParameterValuesDict[reportParameter.Id].AdditionalValue
						: reportParameter.Value;

					TrySetParamValue(reportParameter, value);
				}
				else
				{
					// Grouped parameters get a value only when their group selects them; otherwise
					// null, which removes their default from the XML.
					switch (reportParameter.GroupType)
					{
						case "radio":
						{
							TrySetParamValue(reportParameter, GetRadioGroupValue(reportParameter, paramDefaultsDicrionary, reportParameterValuesDict));
							break;
						}
						case "checkbox":
						{
							TrySetParamValue(reportParameter, GetCheckGroupValue(reportParameter, paramDefaultsDicrionary, reportParameterValuesDict));
							break;
						}
						default:
							throw new ArgumentOutOfRangeException("Unknown group type value '" + reportParameter.GroupType + "'");
					}
				}
			}
		}

		/// <summary>
		/// Looks up the group parameter by GroupName and takes its supplied value, or its
		/// DefaultValue. With group default "Days" and this member's GroupValue "Days", the
		/// member's supplied value or default is returned; any other group value returns null.
		/// </summary>
		private static string GetRadioGroupValue(SsrsReportParameter reportParameter, IDictionary<string, SsrsReportParameter> parameterTemplates,
			IDictionary<int, ReportParameterValues> parameterValues)
		{
			if (!parameterTemplates.ContainsKey(reportParameter.GroupName))
			{
				throw new InvalidOperationException("Cannot find group value parameter with name '" + reportParameter.GroupName + "'");
			}

			var groupParamDef = parameterTemplates[reportParameter.GroupName];
			string groupParamValue = parameterValues.ContainsKey(groupParamDef.Id)
				? parameterValues[groupParamDef.Id].Value
				: groupParamDef.DefaultValue;

			if (string.Equals(reportParameter.GroupValue, groupParamValue, StringComparison.InvariantCulture))
			{
				return parameterValues.ContainsKey(reportParameter.Id) ? parameterValues[reportParameter.Id].Value : reportParameter.DefaultValue;
			}

			return null;
		}

		/// <summary>
		/// Checkbox variant: the member counts only when the group value parses as true ("true" or
		/// "True"); otherwise it returns null.
		/// </summary>
		private static string GetCheckGroupValue(SsrsReportParameter reportParameter, IDictionary<string, SsrsReportParameter> parameterTemplates,
			IDictionary<int, ReportParameterValues> parameterValues)
		{
			if (!parameterTemplates.ContainsKey(reportParameter.GroupName))
			{
				throw new InvalidOperationException("Cannot find group value parameter with name '" + reportParameter.GroupName + "'");
			}

			var groupParamDef = parameterTemplates[reportParameter.GroupName];
			string groupParamValue = parameterValues.ContainsKey(groupParamDef.Id)
				? parameterValues[groupParamDef.Id].Value
				: groupParamDef.DefaultValue;

			if (bool.TryParse(groupParamValue, out var checkvalue) && checkvalue)
			{
				return parameterValues.ContainsKey(reportParameter.Id) ? parameterValues[reportParameter.Id].Value : reportParameter.DefaultValue;
			}

			return null;
		}

		public List<SsrsReportParameter> ReportParameters
		{
			get
			{
				// Returns an empty list when there is no template parameter list or no loaded
				// document.
				if (ReportDefinition?.ReportParameters == null || _xmlReport?.DocumentElement == null)
				{
					return new List<SsrsReportParameter>();
				}

				// The list is rebuilt on every read from the template's parameters, leaving out
				// group-value parameters, and is then overlaid with values from the XML.
				var result = ReportDefinition.ReportParameters.Where(p => !string.Equals(p.ParameterTypeName, "ParametersGroupValue", StringComparison.Ordinal)).ToList();

				var nlParams = _xmlReport.DocumentElement.SelectNodes("//ns:ReportParameters/ns:ReportParameter", _namespaceManager);
				if (nlParams != null)
				{
					foreach (XmlNode nParam in nlParams)
					{
						string parameterName = nParam["Prompt"]?.InnerText;
						// RDL parameters are matched by their Prompt text to the template Name,
						// and supply Value, SqlParamType and InternalName.
						SsrsReportParameter parameter = result.FirstOrDefault(item => string.Equals(item.Name, parameterName, StringComparison.Ordinal));
						if (parameter != null)
						{
							var nDefaultValue = nParam["DefaultValue"];
							// The value is HTML-decoded from InnerXml, undoing the XML escaping of
							// values that contain markup, such as filters.
							parameter.Value = HttpUtility.HtmlDecode(nDefaultValue?["Values"]?["Value"]?.InnerXml); // get value from RDL
							parameter.SqlParamType = nParam["DataType"]?.InnerText;
							if (nParam.Attributes?["Name"] != null)
							{
								parameter.InternalName = nParam.Attributes["Name"].Value;
							}
						}
					}
				}

				// The first metadata block supplies raw XML values for the business view, custom
				// filter and report sections parameters.
				XmlNodeList nlCustomParams = _xmlReport.DocumentElement.SelectNodes("//custom:CylenoReporterMetaInformation", _namespaceManager);
				if (nlCustomParams != null && nlCustomParams.Count > 0)
					foreach (XmlNode nlCustomParam in nlCustomParams[0].ChildNodes)
					{
						SsrsReportParameter parameter = null;
						switch (nlCustomParam.Name)
						{
							case "custom:BusinessView":
								parameter = result.Find(item => item.ParamTypeTyped == SsrsReportParameterType.BusinessView);
								break;
							case "custom:CustomFilter":
								parameter = result.Find(item => item.ParamTypeTyped == SsrsReportParameterType.CustomFilter || item.Name == "Custom Filter");
								break;
							case "custom:ReportSections":
								parameter = result.Find(item => item.ParamTypeTyped == SsrsReportParameterType.ReportSections);
								break;
						}

						if (parameter != null && !string.IsNullOrEmpty(parameter.Name))
						{
							parameter.Value = nlCustomParam.InnerXml;
						}
					}

				var timezone = result.FirstOrDefault(p => p.Name == CONST_DATASET_PARAM_TIME_ZONE);
				//Convert all RS params to local values
				IEnumerable<SsrsReportParameter> timeparams = result.Where(p => p.ParameterTypeName == "CalendarLocaleIndependent");
				foreach (SsrsReportParameter param in timeparams)
				{
					if (timezone != null && int.TryParse(timezone.Value, out var tzOffset))
					{
						param.Value = DateTime.TryParse(param.Value, out var date) ? date.AddMinutes(tzOffset).ToString("s") : null;
					}
					else
					{
						param.Value = DateTime.TryParse(param.Value, out var date) ? date.ToLocalTime().ToString("s") : null;
					}
				}

				return result;
			}
		}

		public string GetParamValueByType(SsrsReportParameterType type)
		{
			// Returns "" when no parameter of that type exists; a found parameter may still return
			// null.
			SsrsReportParameter parameter = GetParamByType(type);
			if (parameter == null)
			{
				return string.Empty;
			}

			return parameter.Value;
		}

		public string GetParamValueByName(string name)
		{
			SsrsReportParameter parameter = GetParamByName(name);
			if (parameter == null)
			{
				return string.Empty;
			}

			return parameter.Value;
		}

		public SsrsReportParameter GetParamByNameOrInternalNameOrType(string value)
		{
			// Tries Name, then InternalName, then ParameterTypeName, then an enum parse of the
			// text. SingleOrDefault throws when more than one parameter matches at a step; only
			// the enum parse failure is caught and logged, and then null is returned.
			List<SsrsReportParameter> ssrsReportParameters = ReportParameters;

			SsrsReportParameter resultparam = ssrsReportParameters.SingleOrDefault(p => string.Equals(p.Name, value)) ??
				ssrsReportParameters.SingleOrDefault(p => string.Equals(p.InternalName, value)) ??
				ssrsReportParameters.SingleOrDefault(p => string.Equals(p.ParameterTypeName, value));

			try
			{
				if (resultparam == null)
				{
					SsrsReportParameterType parameterType = (SsrsReportParameterType) Enum.Parse(typeof (SsrsReportParameterType), value);
					resultparam = GetParamByType(parameterType);
				}
			}
			catch (Exception e)
			{
				Logger.Error(e, "[GetParamByNameOrInternalNameOrType] Could not parse parameter with value {0}", value);
			}

			return resultparam;
		}

		public SsrsReportParameter GetParamByName(string name)
		{
			// Each lookup rebuilds ReportParameters from the XML.
			return ReportParameters.Find(item => item.Name == name);
		}

		public SsrsReportParameter GetParamByType(SsrsReportParameterType type)
		{
			return ReportParameters.Find(item => item.ParamTypeTyped == type);
		}

		public bool TrySetParamValue(string parameterName, object parameterValue)
		{
			// Matches by display name, not by the RDL name.
			SsrsReportParameter parameter = GetParamByName(parameterName);

			return parameter != null && TrySetParamValue(parameter, parameterValue);
		}

		public bool TrySetParamValue(SsrsReportParameterType paramType, object parameterValue)
		{
			SsrsReportParameter parameter = GetParamByType(paramType);

			return parameter != null && TrySetParamValue(parameter, parameterValue);
		}

		public bool TrySetParamValueRdl(string parameterName, string parameterValue)
		{
			// Writes a raw value into the named RDL parameter's default, without MakeParamValue or
			// a time zone shift, and an empty value removes the default. The parameter model is
			// updated only when its display name equals the RDL name. Returns false when the RDL
			// parameter is missing.
			string query = "//ns:ReportParameters/ns:ReportParameter[@Name='" + parameterName + "']";
			XmlNode paramXNode = _xmlReport.DocumentElement?.SelectSingleNode(query, _namespaceManager);
			if (paramXNode == null)
			{
				return false;
			}

			TrySetParamValue(parameterName, parameterValue);

			XmlNode rdlParamDefValueNode = paramXNode["DefaultValue"];
			if (string.IsNullOrEmpty(parameterValue) && rdlParamDefValueNode != null)
			{
				rdlParamDefValueNode.ParentNode?.RemoveChild(rdlParamDefValueNode);
			}
			else if (rdlParamDefValueNode?["Values"]?["Value"] != null)
			{
				rdlParamDefValueNode["Values"]["Value"].InnerText = parameterValue;
			}
			else if (!string.IsNullOrEmpty(parameterValue))
			{
				XmlNode rdlDefValueNode = _xmlReport.CreateElement("DefaultValue", GetConstBaseNsUri());
				XmlNode values = _xmlReport.CreateElement("Values", GetConstBaseNsUri());
				XmlNode value = _xmlReport.CreateElement("Value", GetConstBaseNsUri());
				value.InnerText = parameterValue;
				values.AppendChild(value);
				rdlDefValueNode.AppendChild(values);
				paramXNode.AppendChild(rdlDefValueNode);
			}

			return true;
		}

		private bool TrySetParamValue(SsrsReportParameter parameter, object parameterValue)
		{
			// Finds the RDL parameter by ParamName and sets its single default value. A null or
			// empty value removes DefaultValue, and an existing DefaultValue without Values/Value
			// is left unchanged. Returns false only when the RDL parameter is missing.
			string query = "//ns:ReportParameters/ns:ReportParameter[@Name='" + parameter.ParamName + "']";
			XmlNode paramXNode = _xmlReport.DocumentElement?.SelectSingleNode(query, _namespaceManager);
			if (paramXNode != null)
			{
				XmlNode xmlDefValueNode = paramXNode["DefaultValue"];
				if (parameterValue == null || string.IsNullOrEmpty(parameterValue.ToString()))
				{
					xmlDefValueNode?.ParentNode?.RemoveChild(xmlDefValueNode);
				}
				else if (xmlDefValueNode != null)
				{
					const string timeZoneParameter = "//ns:ReportParameters/ns:ReportParameter[@Name='TimeZone']/ns:DefaultValue";
					XmlNode paramTZValue = _xmlReport.DocumentElement.SelectSingleNode(timeZoneParameter, _namespaceManager);
					string timeZoneValue = paramTZValue?["Values"]?["Value"]?.InnerText;
					if (xmlDefValueNode["Values"]?["Value"] != null)
					{
						// Calendar values are shifted back by the TimeZone minutes before storing,
						// the reverse of the ReportParameters getter: with 120, an entered 10:00
						// is stored as 08:00.
						if (parameter.ParameterTypeName == "CalendarLocaleIndependent" && int.TryParse(timeZoneValue, out var tzOffset))
						{
							xmlDefValueNode["Values"]["Value"].InnerText =
								MakeParamValue(parameter, DateTime.TryParse(parameterValue.ToString(), out var valueToDateTime)
									? valueToDateTime.AddMinutes(-tzOffset).ToString("s")
									: parameterValue);
						}
						else
						{
							xmlDefValueNode["Values"]["Value"].InnerText = MakeParamValue(parameter, parameterValue);
						}
					}
				}
				else
				{
					// With no DefaultValue yet, a DefaultValue/Values/Value chain is created with
					// the same conversion as above.
					if (parameterValue != null && !string.IsNullOrEmpty(parameterValue.ToString()))
					{
						XmlNode rdlDefValueNode = _xmlReport.CreateElement("DefaultValue", GetConstBaseNsUri());
						XmlNode values = _xmlReport.CreateElement("Values", GetConstBaseNsUri());
						XmlNode value = _xmlReport.CreateElement("Value", GetConstBaseNsUri());
						const string timeZoneParameter = "//ns:ReportParameters/ns:ReportParameter[@Name='TimeZone']/ns:DefaultValue";
						string timeZoneValue = _xmlReport?.DocumentElement?.SelectSingleNode(timeZoneParameter, _namespaceManager)?["Values"]?["Value"]?.InnerText;
						if (parameter.ParameterTypeName == "CalendarLocaleIndependent" && int.TryParse(timeZoneValue, out var tzOffset))
						{
							value.InnerText = MakeParamValue(parameter, DateTime.TryParse(parameterValue.ToString(), out var temp)
								? temp.AddMinutes(-tzOffset).ToString("s")
								: parameterValue);
						}
						else
						{
							value.InnerText = MakeParamValue(parameter, parameterValue);
						}

						values.AppendChild(value);
						rdlDefValueNode.AppendChild(values);
						paramXNode.AppendChild(rdlDefValueNode);
					}
				}

				// Business view, custom filter and report sections also keep their raw value in
				// the metadata block element named after the type, which ReportParameters reads
				// back.
				if (parameter.ParamTypeTyped != SsrsReportParameterType.BusinessView && parameter.Name != "Custom Filter" && parameter.ParamTypeTyped != SsrsReportParameterType.CustomFilter && parameter.ParamTypeTyped != SsrsReportParameterType.ReportSections)
				{
					return true;
				}

				XmlNode paramCustomNode = _xmlReport?.DocumentElement?.SelectSingleNode($"//custom:CylenoReporterMetaInformation/custom:{parameter.ParamTypeTyped}", _namespaceManager);
				if (paramCustomNode == null && parameter.Name == "Custom Filter")
				{
					paramCustomNode = _xmlReport?.DocumentElement?.SelectSingleNode($"//custom:CylenoReporterMetaInformation/custom:{SsrsReportParameterType.CustomFilter}", _namespaceManager);
				}

				if (paramCustomNode != null)
				{
					if (parameterValue == null)
					{
						paramCustomNode.InnerXml = string.Empty;
					}
					else
					{
						string xmlText = parameterValue.ToString();
						try
						{
							// If the value is not well-formed XML, bare ampersands are escaped and
							// it is tried once more; a second failure propagates.
							paramCustomNode.InnerXml = xmlText;
						}
						catch
						{
							xmlText = xmlText.Replace("&", "&amp;");
							paramCustomNode.InnerXml = xmlText;
						}
					}
				}

				return true;
			}

			return false;
		}

		private static string MakeParamValue(SsrsReportParameter parameter, object parameterValue)
		{
			// Custom filters are converted to SQL, and an empty Properties value becomes "17".
			// Conversion errors are logged, and the text reached so far is returned.
			string result = parameterValue.ToString();

			try
			{
				if (string.Equals(parameter.Name, "Custom Filter", StringComparison.Ordinal))
				{
					result = CustomFilter2Sql(result);
				}

				switch (parameter.ParamTypeTyped)
				{
					case SsrsReportParameterType.Properties when string.IsNullOrEmpty(result):
					{
						result = "17"; //Name is default
						break;
					}
					case SsrsReportParameterType.CustomFilter:
						result = CustomFilter2Sql(result);
						break;
				}
			}
			catch (Exception e)
			{
				Logger.Error(e);
				Logger.Error(result);
			}

			return result;
		}

		private XmlNode GetTextBoxNode(string name, string value, string fontsize, string color, bool hasIndent, string height, string width, string borderColor, string bgColor, string fontWeight, bool visible = true)
		{
			// Builds a complete Textbox. Empty fontsize, color, height, width, borderColor or
			// bgColor leave out their elements, padding is fixed, and visible false adds
			// Visibility/Hidden true.
			XmlNode nTextBoxNode = _xmlReport.CreateElement("Textbox", GetConstBaseNsUri());
			XmlAttribute nAttrTextboxName = _xmlReport.CreateAttribute("Name");
			nAttrTextboxName.Value = name;
			nTextBoxNode.Attributes?.Append(nAttrTextboxName);

			XmlNode nCanGrowTrue = _xmlReport.CreateElement("CanGrow", GetConstBaseNsUri());
			nCanGrowTrue.InnerText = "true";
			nTextBoxNode.AppendChild(nCanGrowTrue);

			XmlNode nKeepTogetherTrue = _xmlReport.CreateElement("KeepTogether", GetConstBaseNsUri());
			nKeepTogetherTrue.InnerText = "true";
			nTextBoxNode.AppendChild(nKeepTogetherTrue);

			if (!visible)
			{
				XmlNode nVisibility = _xmlReport.CreateElement("Visibility", GetConstBaseNsUri());
				XmlNode nHidden = _xmlReport.CreateElement("Hidden", GetConstBaseNsUri());
				nHidden.InnerText = "true";
				nVisibility.AppendChild(nHidden);
				nTextBoxNode.AppendChild(nVisibility);
			}

			XmlNode nParagraphs = _xmlReport.CreateElement("Paragraphs", GetConstBaseNsUri());
			XmlNode nParagraph = _xmlReport.CreateElement("Paragraph", GetConstBaseNsUri());
			XmlNode nTextRuns = _xmlReport.CreateElement("TextRuns", GetConstBaseNsUri());
			XmlNode nTextRun = _xmlReport.CreateElement("TextRun", GetConstBaseNsUri());
			XmlNode nValue = _xmlReport.CreateElement("Value", GetConstBaseNsUri());
			nValue.InnerText = value;
			nTextRun.AppendChild(nValue);

			XmlNode nStyle = _xmlReport.CreateElement("Style", GetConstBaseNsUri());
			XmlNode nFontFamily = _xmlReport.CreateElement("FontFamily", GetConstBaseNsUri());
			nFontFamily.InnerText = "Segoe UI";
			nStyle.AppendChild(nFontFamily);

			if (fontsize != string.Empty)
			{
				XmlNode nFontSize = _xmlReport.CreateElement("FontSize", GetConstBaseNsUri());
				nFontSize.InnerText = fontsize;
				nStyle.AppendChild(nFontSize);
			}

			XmlNode nFontWeight = _xmlReport.CreateElement("FontWeight", GetConstBaseNsUri());
			nFontWeight.InnerText = fontWeight;
			nStyle.AppendChild(nFontWeight);

			if (color != string.Empty)
			{
				XmlNode nFontColor = _xmlReport.CreateElement("Color", GetConstBaseNsUri());
				nFontColor.InnerText = color;
				nStyle.AppendChild(nFontColor);
			}

			nTextRun.AppendChild(nStyle);
			nTextRuns.AppendChild(nTextRun);
			nParagraph.AppendChild(nTextRuns);
			if (hasIndent)
			{
				XmlNode nLeftIndent = _xmlReport.CreateElement("LeftIndent", GetConstBaseNsUri());
				nLeftIndent.InnerText = "0cm";
				nParagraph.AppendChild(nLeftIndent);
				XmlNode nHangingIndent = _xmlReport.CreateElement("HangingIndent", GetConstBaseNsUri());
				nHangingIndent.InnerText = "0cm";
				nParagraph.AppendChild(nHangingIndent);
			}

			XmlNode nParStyle = _xmlReport.CreateElement("Style", GetConstBaseNsUri());
			nParagraph.AppendChild(nParStyle);
			nParagraphs.AppendChild(nParagraph);
			nTextBoxNode.AppendChild(nParagraphs);

			if (height != string.Empty)
			{
				XmlNode nHeight = _xmlReport.CreateElement("Height", GetConstBaseNsUri());
				nHeight.InnerText = height;
				nTextBoxNode.AppendChild(nHeight);
			}

			if (width != string.Empty)
			{
				XmlNode nWidth = _xmlReport.CreateElement("Width", GetConstBaseNsUri());
				nWidth.InnerText = width;
				nTextBoxNode.AppendChild(nWidth);
			}

			XmlNode nTextBoxStyle = _xmlReport.CreateElement("Style", GetConstBaseNsUri());
			if (borderColor != string.Empty)
			{
				XmlNode nBorder = _xmlReport.CreateElement("Border", GetConstBaseNsUri());
				XmlNode nBorderColor = _xmlReport.CreateElement("Color", GetConstBaseNsUri());
				nBorderColor.InnerText = borderColor;
				nBorder.AppendChild(nBorderColor);
				XmlNode nBorderStyle = _xmlReport.CreateElement("Style", GetConstBaseNsUri());
				nBorderStyle.InnerText = "Solid";
				nBorder.AppendChild(nBorderStyle);
				nTextBoxStyle.AppendChild(nBorder);
			}

			if (bgColor != string.Empty)
			{
				XmlNode nBackgroundColor = _xmlReport.CreateElement("BackgroundColor", GetConstBaseNsUri());
				nBackgroundColor.InnerText = bgColor;
				nTextBoxStyle.AppendChild(nBackgroundColor);
			}

			XmlNode nPaddingLeft = _xmlReport.CreateElement("PaddingLeft", GetConstBaseNsUri());
			nPaddingLeft.InnerText = "10pt";
			nTextBoxStyle.AppendChild(nPaddingLeft);
			XmlNode nPaddingRight = _xmlReport.CreateElement("PaddingRight", GetConstBaseNsUri());
			nPaddingRight.InnerText = "10pt";
			nTextBoxStyle.AppendChild(nPaddingRight);
			XmlNode nPaddingTop = _xmlReport.CreateElement("PaddingTop", GetConstBaseNsUri());
			nPaddingTop.InnerText = "5pt";
			nTextBoxStyle.AppendChild(nPaddingTop);
			XmlNode nPaddingBottom = _xmlReport.CreateElement("PaddingBottom", GetConstBaseNsUri());
			nPaddingBottom.InnerText = "5pt";
			nTextBoxStyle.AppendChild(nPaddingBottom);

			nTextBoxNode.AppendChild(nTextBoxStyle);

			return nTextBoxNode;
		}

		private XmlNode GetGroupContentNode(XmlNode xmlNodeTemplate, string name, string value, string showGroupContent = "")
		{
			// Turns a cloned template textbox into a group row cell named groupContent plus the
			// field, which is the name GetDrillDownNode's ToggleItem refers to. A value of "true",
			// in any case, adds a ToggleImage with InitialState true.
			string clsCompliantName = GetClsCompliantText(name);
			var xAttrName = xmlNodeTemplate.Attributes?["Name"];
			// Sets the first TextRun Value the selector finds.
			var nValue = xmlNodeTemplate.SelectSingleNode("//ns:TextRun/ns:Value", _namespaceManager);
			if (xAttrName != null)
			{
				xAttrName.Value = "groupContent" + clsCompliantName;
			}
			if (nValue != null)
			{
				nValue.InnerText = value;
			}

			XmlElement nTablixCell = _xmlReport.CreateElement("TablixCell", GetConstBaseNsUri());
			XmlNode nCellContents = _xmlReport.CreateElement("CellContents", GetConstBaseNsUri());
			if (!string.IsNullOrEmpty(showGroupContent) && string.Equals(showGroupContent, "true", StringComparison.OrdinalIgnoreCase))
			{
				XmlNode nToggleImage = _xmlReport.CreateElement("ToggleImage", GetConstBaseNsUri());
				XmlNode nInitialState = _xmlReport.CreateElement("InitialState", GetConstBaseNsUri());
				nInitialState.InnerText = "true";
				nToggleImage.AppendChild(nInitialState);
				xmlNodeTemplate.AppendChild(nToggleImage);
			}
			nCellContents.AppendChild(xmlNodeTemplate);
			nTablixCell.AppendChild(nCellContents);
			return nTablixCell;
		}

		private XmlNode GetGroupContentNode(string name, string value, string showGroupContent)
		{
			// Builds the group cell from scratch with fixed styling instead of from a template.
			string clsCompliantName = GetClsCompliantText(name);
			XmlNode textBoxNode = GetTextBoxNode("groupContent" + clsCompliantName, value, "10pt", "#171414", false, "0.45in", "2.5in", "White", "White", "Bold");

			XmlElement nTablixCell = _xmlReport.CreateElement("TablixCell", GetConstBaseNsUri());
			XmlNode nCellContents = _xmlReport.CreateElement("CellContents", GetConstBaseNsUri());
			if (!string.IsNullOrEmpty(showGroupContent) && showGroupContent.ToLower() == "true")
			{
				XmlNode nToggleImage = _xmlReport.CreateElement("ToggleImage", GetConstBaseNsUri());
				XmlNode nInitialState = _xmlReport.CreateElement("InitialState", GetConstBaseNsUri());
				nInitialState.InnerText = "true";
				nToggleImage.AppendChild(nInitialState);
				textBoxNode.AppendChild(nToggleImage);
			}
			nCellContents.AppendChild(textBoxNode);
			nTablixCell.AppendChild(nCellContents);
			return nTablixCell;
		}

		private XmlNode GetGroupContentNode(string name, string value)
		{
			return GetGroupContentNode(name, value, string.Empty);
		}

		private XmlNode GetContentNode(string name, string value)
		{
			return GetContentNode(name, value, string.Empty);
		}

		private XmlNode GetContentNode(XmlNode xmlNodeTemplate, string name, string value, string showGroupContent = "")
		{
			// Same as the group variant, but names the textbox content plus the field.
			string clsCompliantName = GetClsCompliantText(name);
			var xAttrName = xmlNodeTemplate.Attributes?["Name"];
			var nValue = xmlNodeTemplate.SelectSingleNode("//ns:TextRun/ns:Value", _namespaceManager);
			if (xAttrName != null)
			{
				xAttrName.Value = "content" + clsCompliantName;
			}
			if (nValue != null)
			{
				nValue.InnerText = value;
			}

			if (!string.IsNullOrEmpty(showGroupContent) && showGroupContent.ToLower() == "true")
			{
				XmlNode nToggleImage = _xmlReport.CreateElement("ToggleImage", GetConstBaseNsUri());
				XmlNode nInitialState = _xmlReport.CreateElement("InitialState", GetConstBaseNsUri());
				nInitialState.InnerText = "true";
				nToggleImage.AppendChild(nInitialState);
				xmlNodeTemplate.AppendChild(nToggleImage);
			}
			XmlElement nTablixCell = _xmlReport.CreateElement("TablixCell", GetConstBaseNsUri());
			XmlNode nCellContents = _xmlReport.CreateElement("CellContents", GetConstBaseNsUri());
			nCellContents.AppendChild(xmlNodeTemplate);
			nTablixCell.AppendChild(nCellContents);
			return nTablixCell;
		}

		private XmlNode GetContentNode(string name, string value, string showGroupContent)
		{
			string clsCompliantName = GetClsCompliantText(name);
			// The generated detail cell gets a background expression that alternates between two
			// colors by row number parity.
			XmlNode textBoxNode = GetTextBoxNode("content" + clsCompliantName, value, "10pt", "#171414", false, "0.4in", "2.5in", "White", "=IIf(RowNumber(\"dsCylenoReporter\") Mod 2 >0, \"#FFFFFF\", \"#F6F6F6\")", "Normal");

			if (!string.IsNullOrEmpty(showGroupContent) && showGroupContent.ToLower() == "true")
			{
				XmlNode nToggleImage = _xmlReport.CreateElement("ToggleImage", GetConstBaseNsUri());
				XmlNode nInitialState = _xmlReport.CreateElement("InitialState", GetConstBaseNsUri());
				nInitialState.InnerText = "true";
				nToggleImage.AppendChild(nInitialState);
				textBoxNode.AppendChild(nToggleImage);
			}
			XmlElement nTablixCell = _xmlReport.CreateElement("TablixCell", GetConstBaseNsUri());
			XmlNode nCellContents = _xmlReport.CreateElement("CellContents", GetConstBaseNsUri());
			nCellContents.AppendChild(textBoxNode);
			nTablixCell.AppendChild(nCellContents);
			return nTablixCell;
		}

		private XmlNode GetHeaderNode(string name, string value, string valuetype)
		{
			// Size columns get " (GB)" appended to the header text.
			string clsCompliantName = GetClsCompliantText(name);
			if (valuetype == "Size")
			{
				value = value + " (GB)";
			}
			XmlNode textBoxNode = GetTextBoxNode("header" + clsCompliantName, value, "11pt", "#1D1D1B", false, "0.47in", "2.5in", "White", "White", "Bold");
			XmlElement nTablixCell = _xmlReport.CreateElement("TablixCell", GetConstBaseNsUri());
			XmlNode nCellContents = _xmlReport.CreateElement("CellContents", GetConstBaseNsUri());
			nCellContents.AppendChild(textBoxNode);
			nTablixCell.AppendChild(nCellContents);
			return nTablixCell;
		}

		private XmlNode GetHeaderNode(XmlNode xmlNodeTemplate, string name, string displayName, string valueType)
		{
			string clsCompliantName = GetClsCompliantText(name);
			// Size columns get " (GB)" appended to the header text, and the template textbox is
			// renamed header plus the field.
			if (valueType == "Size")
			{
				displayName = displayName + " (GB)";
			}
			var xAttrName = xmlNodeTemplate.Attributes?["Name"];
			var nValue = xmlNodeTemplate.SelectSingleNode("//ns:TextRun/ns:Value", _namespaceManager);
			if (xAttrName != null)
			{
				xAttrName.Value = "header" + clsCompliantName;
			}
			if (nValue != null)
			{
				nValue.InnerText = displayName;
			}

			XmlElement nTablixCell = _xmlReport.CreateElement("TablixCell", GetConstBaseNsUri());
			XmlNode nCellContents = _xmlReport.CreateElement("CellContents", GetConstBaseNsUri());
			nCellContents.AppendChild(xmlNodeTemplate);
			nTablixCell.AppendChild(nCellContents);
			return nTablixCell;
		}

		private XmlNode GetGroupRowNode(XmlNode[] childs)
		{
			// One table row of 0.45in holding the given cells in order.
			XmlNode nTablixRow = _xmlReport.CreateElement("TablixRow", GetConstBaseNsUri());
			XmlNode nHeight = _xmlReport.CreateElement("Height", GetConstBaseNsUri());
			nHeight.InnerText = "0.45in";
			nTablixRow.AppendChild(nHeight);
			XmlNode nTablixCells = _xmlReport.CreateElement("TablixCells", GetConstBaseNsUri());
			foreach (XmlNode node in childs)
			{
				nTablixCells.AppendChild(node);
			}

			nTablixRow.AppendChild(nTablixCells);
			return nTablixRow;
		}

		private XmlNode GetGroupByNode(string name, string valueType)
		{
			// The group is named tblData_ plus the field, and DateTimeUTC fields group on the
			// local date expression.
			string memberName = "tblData_" + name;
			string memberValue = "=Fields!" + name + ".Value";
			if (valueType == "DateTimeUTC")
				memberValue = "=Code.GetLocDate(Fields!" + name + ".Value)";
			XmlElement nGroup = _xmlReport.CreateElement("Group", GetConstBaseNsUri());

			XmlAttribute nGroupName = _xmlReport.CreateAttribute("Name");
			nGroupName.Value = memberName;
			nGroup.Attributes?.Append(nGroupName);

			//GroupExpression

			XmlNode nGroupExpressions = _xmlReport.CreateElement("GroupExpressions", GetConstBaseNsUri());
			XmlNode nGroupExpression = _xmlReport.CreateElement("GroupExpression", GetConstBaseNsUri());
			nGroupExpression.InnerText = memberValue;
			nGroupExpressions.AppendChild(nGroupExpression);
			nGroup.AppendChild(nGroupExpressions);
			return nGroup;
		}

		private XmlNode GetSortByNode(string name, string direction, string valueType)
		{
			// Returns a SortExpressions wrapper with one entry, so it can be appended directly to
			// a Tablix or a member.
			string memberValue = "=Fields!" + name + ".Value";
			if (valueType == "DateTimeUTC")
				memberValue = "=Code.GetLocDate(Fields!" + name + ".Value)";

			//sortexpression
			XmlElement nSortExpressions = _xmlReport.CreateElement("SortExpressions", GetConstBaseNsUri());
			XmlNode nSortExpression = _xmlReport.CreateElement("SortExpression", GetConstBaseNsUri());
			XmlNode nSortExpressionValueNode = _xmlReport.CreateElement("Value", GetConstBaseNsUri());
			nSortExpressionValueNode.InnerText = memberValue;
			nSortExpression.AppendChild(nSortExpressionValueNode);
			XmlNode nSortExpressionDirectionNode = _xmlReport.CreateElement("Direction", GetConstBaseNsUri());
			nSortExpressionDirectionNode.InnerText = direction;
			nSortExpression.AppendChild(nSortExpressionDirectionNode);
			nSortExpressions.AppendChild(nSortExpression);
			return nSortExpressions;
		}

		private XmlNode GetDrillDownNode(string name, string showGroupContent)
		{
			// Two members: a header member kept with the group that follows it, and a detail group
			// toggled by the grouped field's groupContent textbox. The detail group is hidden when
			// showGroupContent is empty, false or 0 (in any case) and shown for any other value.
			string toggleItem = "groupContent" + name;

			// Tablix Member
			XmlElement nTablixMembers = _xmlReport.CreateElement("TablixMembers", GetConstBaseNsUri());
			XmlNode nTablixMember = _xmlReport.CreateElement("TablixMember", GetConstBaseNsUri());
			XmlNode nKeepWithGroup = _xmlReport.CreateElement("KeepWithGroup", GetConstBaseNsUri());
			nKeepWithGroup.InnerText = "After";
			nTablixMember.AppendChild(nKeepWithGroup);
			XmlNode nKeepTogether = _xmlReport.CreateElement("KeepTogether", GetConstBaseNsUri());
			nKeepTogether.InnerText = "true";
			nTablixMember.AppendChild(nKeepTogether);
			nTablixMembers.AppendChild(nTablixMember);

			//Drill Group
			XmlNode nTablixMemberDrillDown = _xmlReport.CreateElement("TablixMember", GetConstBaseNsUri());
			XmlNode nGroup = _xmlReport.CreateElement("Group", GetConstBaseNsUri());
			XmlAttribute nGroupName = _xmlReport.CreateAttribute("Name");
			nGroupName.Value = "tblData_Details_Group";
			nGroup.Attributes?.Append(nGroupName);
			XmlNode nGroupDataElementName = _xmlReport.CreateElement("DataElementName", GetConstBaseNsUri());
			nGroupDataElementName.InnerText = "Detail";
			nGroup.AppendChild(nGroupDataElementName);
			nTablixMemberDrillDown.AppendChild(nGroup);

			//Drill children Members
			XmlNode nDrillDownMembers = _xmlReport.CreateElement("TablixMembers", GetConstBaseNsUri());
			XmlNode nDrillDownMember = _xmlReport.CreateElement("TablixMember", GetConstBaseNsUri());
			nDrillDownMembers.AppendChild(nDrillDownMember);
			nTablixMemberDrillDown.AppendChild(nDrillDownMembers);

			//Visibility
			XmlNode nVisibility = _xmlReport.CreateElement("Visibility", GetConstBaseNsUri());
			if (string.IsNullOrEmpty(showGroupContent) || showGroupContent.ToLower() == "false" || showGroupContent.ToLower() == "0")
			{
				XmlNode nHidden = _xmlReport.CreateElement("Hidden", GetConstBaseNsUri());
				nHidden.InnerText = "true";
				nVisibility.AppendChild(nHidden);
			}

			XmlNode nToggleItem = _xmlReport.CreateElement("ToggleItem", GetConstBaseNsUri());
			nToggleItem.InnerText = toggleItem;
			nVisibility.AppendChild(nToggleItem);

			nTablixMemberDrillDown.AppendChild(nVisibility);
			XmlNode nGroupDataElementName2 = _xmlReport.CreateElement("DataElementName", GetConstBaseNsUri());
			nGroupDataElementName2.InnerText = "Detail_Collection";
			nTablixMemberDrillDown.AppendChild(nGroupDataElementName2);

			XmlNode nDataElementOutput = _xmlReport.CreateElement("DataElementOutput", GetConstBaseNsUri());
			nDataElementOutput.InnerText = "Output";
			nTablixMemberDrillDown.AppendChild(nDataElementOutput);

			XmlNode nKeepTogether2 = _xmlReport.CreateElement("KeepTogether", GetConstBaseNsUri());
			nKeepTogether2.InnerText = "true";
			nTablixMemberDrillDown.AppendChild(nKeepTogether2);
			nTablixMembers.AppendChild(nTablixMemberDrillDown);

			return nTablixMembers;
		}

		private XmlNode GetEmptyRowHierarchy()
		{
			// The Details name is what the visibility step in CustomReportProcessing maps to
			// Nothing.
			XmlElement nGroup = _xmlReport.CreateElement("Group", GetConstBaseNsUri());
			XmlAttribute nGroupName = _xmlReport.CreateAttribute("Name");
			nGroupName.Value = "Details";
			nGroup.Attributes?.Append(nGroupName);
			return nGroup;
		}
	}
}
