/*
 * Pulls one report item, found by its document-map label, out of an SSRS report definition and
 * renames everything it depends on so it can be combined with items from other reports. The
 * constructor parses its own XmlDocument from the report's XML and records the item's dataset
 * names and the report's variable names before anything is renamed. The public getters return live
 * nodes of that document: parameters, variables, datasets, embedded code and the item itself come
 * back with ReportFriendlyUid, a suffix built from the report's id and name, appended to their
 * names and to the expressions that refer to them. GetTitleRectangle builds a separate header
 * block. The renames change the shared document in place and build on one another, so repeating a
 * getter suffixes names again, and several lookups depend on the names captured at construction.
 * Instances compare, sort and hash by the label's XPath.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using Cyleno.StructuredLogging;
using Serilog;

namespace DBReporter.RS
{
    /// <summary>
    /// Each instance parses its own XmlDocument from the report's content string, so edits made
    /// through one instance never reach the SsrsReport's string or any other instance.
    /// </summary>
    public class SsrsReportElement : IEquatable<SsrsReportElement>, IComparable<SsrsReportElement>
    {
        /// <summary>
        /// Used only by GetElementDatasets, to report a dataset name that can no longer be found.
        /// </summary>
        private static readonly ILogger Logger = LogProvider.GetLogger();

        /// <summary>
        /// Names of the datasets the item uses, captured in the constructor before any suffix is
        /// appended; GetElementDatasets and GetReportElement look nodes up by these unsuffixed
        /// values.
        /// </summary>
        private readonly List<string> _dataSetNamesOriginal;
        /// <summary>
        /// Names of every report variable, captured unsuffixed in the constructor for
        /// GetElementVariables and the Variables! rewrite in GetReportElement.
        /// </summary>
        private readonly List<string> _variableNamesOriginal;
        /// <summary>
        /// Resolves the ns prefix used by the XPath queries against _xmlReport; it is built by
        /// SsrsReport.GetXmlNamespaceManager for this document.
        /// </summary>
        private readonly XmlNamespaceManager _namespaceManager;
        /// <summary>
        /// The working copy that every getter reads and that the renaming methods change in place.
        /// </summary>
        private readonly XmlDocument _xmlReport;
        private readonly SsrsReport _report;
        /// <summary>
        /// XPath that finds the DocumentMapLabel whose text equals the label; it is also the only
        /// key for equality, hashing and ordering.
        /// </summary>
        private readonly string _xPath;
        /// <summary>
        /// The label exactly as passed in; GetReportElement shows it as the title text of the
        /// wrapper rectangle.
        /// </summary>
        public string MapLabel { get; }

        public SsrsReportElement(SsrsReport report, string xPath)
        {
            MapLabel = xPath;
            // MapLabel keeps the label exactly as given, while the XPath is built from the
            // unescaped text. The label is quoted as an XPath literal that suits the quote
            // characters it contains.
            xPath = xPath.Replace("&amp;", "&");
            // Example: a label given as Q1 &amp; Q2 yields //ns:DocumentMapLabel[text()='Q1 &
            // Q2'], which matches the parsed text node, since that holds the unescaped form.
            _xPath = "//ns:DocumentMapLabel[text()=" + XPathLiteral(xPath) + "]";
            _report = report;
            var reportContentString = _report.ReportContentString;
            // The older report-definition namespace URI is rewritten to the newer one before
            // parsing, so reports in either schema end up in the same namespace and are queried
            // the same way.
            reportContentString = reportContentString.Replace("http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition");
            _xmlReport = new XmlDocument();
            // LoadXml throws XmlException if the content is not well-formed XML, so construction
            // fails for such a report.
            _xmlReport.LoadXml(reportContentString);
            _namespaceManager = SsrsReport.GetXmlNamespaceManager(_xmlReport);
            // These two reads must stay here, after _xmlReport, _namespaceManager and _xPath are
            // set and before any method appends suffixes; ElementDataSetNames returns an empty
            // list when the label is absent.
            _dataSetNamesOriginal = ElementDataSetNames;
            _variableNamesOriginal = ReportVariables;
        }

        public string ReportName => _report.DisplayName;

        /// <summary>
        /// Recomputed on every access. Example: ReportID 12 and DisplayName Sales-Q1 (EU) give
        /// 12_Sales-Q1 (EU), spaces become underscores giving 12_Sales-Q1_(EU), and removing every
        /// non-word character leaves 12_SalesQ1_EU.
        /// </summary>
        public string ReportFriendlyUid => Regex.Replace((_report.ReportID + "_" + _report.DisplayName).Trim().Replace(" ", "_"), @"\W", "", RegexOptions.IgnoreCase);

        /// <summary>
        /// Reads the current Name attribute of every report parameter on each access, so once
        /// GetReportParameters has run these names already carry the suffix.
        /// </summary>
        private IEnumerable<string> ParameterNames
        {
            get
            {
                var list = new List<string>();
                var nodes = _xmlReport.DocumentElement?.SelectNodes("//ns:ReportParameters/ns:ReportParameter", _namespaceManager);
                if (nodes != null)
                    foreach (XmlNode node in nodes)
                    {
                        list.Add(node.Attributes?["Name"].Value);
                    }
                return list;
            }
        }

        /// <summary>
        /// Names of all Variables/Variable entries; the constructor reads it once into
        /// _variableNamesOriginal.
        /// </summary>
        private List<string> ReportVariables
        {
            get
            {
                var list = new List<string>();
                var nodes = _xmlReport.DocumentElement?.SelectNodes("//ns:Variables/ns:Variable", _namespaceManager);
                if (nodes != null)
                    foreach (XmlNode node in nodes)
                    {
                        list.Add(node.Attributes?["Name"].Value);
                    }
                return list;
            }
        }

        /// <summary>
        /// Gathers candidate dataset names from every DataSetName element and from dataset
        /// arguments of aggregate, lookup and running-value expressions anywhere in the report,
        /// then keeps only those that name an existing DataSet.
        /// </summary>
        private List<string> ElementDataSetNames
        {
            get
            {
                var list = new List<string>();
                // If the item's label is not in the document, no datasets are reported at all.
                if (_xmlReport.DocumentElement?.SelectSingleNode(_xPath, _namespaceManager) == null) return list;

                var all = new List<string>();
                var reportNode = _xmlReport;
                // A path starting with // searches the whole document, so DataSetName entries of
                // every data region are gathered, not only those under the item.
                var nodes = reportNode.SelectNodes("//ns:DataSetName", _namespaceManager);
                if (nodes != null)
                    foreach (XmlNode node in nodes)
                    {
                        if (!all.Contains(node.InnerText))
                            all.Add(node.InnerText);
                    }

                // Aggregate expressions can name a dataset as their scope argument without any
                // DataSetName element, e.g. Sum(Fields!Amount.Value, "Orders") yields Orders; the
                // same capture is repeated for First, Last and Count below.
                var matches = Regex.Matches(reportNode.InnerXml, @"Sum\s*\(\s*Fields!\w+\.Value,\s*""(\w+)""\s*\)", RegexOptions.IgnoreCase);
                foreach (Match match in matches)
                {
                    if (match.Groups.Count > 1 && !all.Contains(match.Groups[1].Value))
                        all.Add(match.Groups[1].Value);
                }

                matches = Regex.Matches(reportNode.InnerXml, @"First\s*\(\s*Fields!\w+\.Value,\s*""(\w+)""\s*\)", RegexOptions.IgnoreCase);
                foreach (Match match in matches)
                {
                    if (match.Groups.Count > 1 && !all.Contains(match.Groups[1].Value))
                        all.Add(match.Groups[1].Value);
                }

                matches = Regex.Matches(reportNode.InnerXml, @"Last\s*\(\s*Fields!\w+\.Value,\s*""(\w+)""\s*\)", RegexOptions.IgnoreCase);
                foreach (Match match in matches)
                {
                    if (match.Groups.Count > 1 && !all.Contains(match.Groups[1].Value))
                        all.Add(match.Groups[1].Value);
                }

                // RowNumber takes the scope as its only argument, e.g. RowNumber("Orders"); a
                // group name captured this way is dropped by the final filter.
                matches = Regex.Matches(reportNode.InnerXml, @"RowNumber\s*\(\s*""(\w+)""\s*\)", RegexOptions.IgnoreCase);
                foreach (Match match in matches)
                {
                    if (match.Groups.Count > 1 && !all.Contains(match.Groups[1].Value))
                        all.Add(match.Groups[1].Value);
                }

                matches = Regex.Matches(reportNode.InnerXml, @"Count\s*\(\s*Fields!\w+\.Value,\s*""(\w+)""\s*\)", RegexOptions.IgnoreCase);
                foreach (Match match in matches)
                {
                    if (match.Groups.Count > 1 && !all.Contains(match.Groups[1].Value))
                        all.Add(match.Groups[1].Value);
                }

                // The dataset is the fourth argument; each of the first three must be free of
                // commas and closing parentheses for the pattern to match, so
                // Lookup(Fields!Id.Value, Fields!Id.Value, Fields!Name.Value, "Customers") yields
                // Customers.
                matches = Regex.Matches(reportNode.InnerXml, @"LookupSet\s*\([^,)]+,[^,)]+,[^,)]+,\s*""(\w+)""\s*\)", RegexOptions.IgnoreCase);
                foreach (Match match in matches)
                {
                    if (match.Groups.Count > 1 && !all.Contains(match.Groups[1].Value))
                        all.Add(match.Groups[1].Value);
                }

                // This pattern does not match LookupSet calls, since Set stands between the name
                // and the parenthesis; repeats are skipped in any case.
                matches = Regex.Matches(reportNode.InnerXml, @"Lookup\s*\([^,)]+,[^,)]+,[^,)]+,\s*""(\w+)""\s*\)", RegexOptions.IgnoreCase);
                foreach (Match match in matches)
                {
                    if (match.Groups.Count > 1 && !all.Contains(match.Groups[1].Value))
                        all.Add(match.Groups[1].Value);
                }

                // RunningValue carries its scope as the third argument.
                matches = Regex.Matches(reportNode.InnerXml, @"RunningValue\s*\([^,)]+,[^,)]+,\s*""(\w+)""\s*\)", RegexOptions.IgnoreCase);
                foreach (Match match in matches)
                {
                    if (match.Groups.Count > 1 && !all.Contains(match.Groups[1].Value))
                        all.Add(match.Groups[1].Value);
                }

                // Any captured name without a matching DataSets/DataSet element is dropped here;
                // the survivors keep the order in which they were first found.
                foreach (var dataset in all)
                {
                    if (_xmlReport.DocumentElement.SelectSingleNode($"//ns:DataSets/ns:DataSet[@Name=\"{dataset}\"]", _namespaceManager) != null)
                        list.Add(dataset);
                }
                return list;
            }
        }

        /// <summary>
        /// Names declared as Function Name( in the embedded Code block, matched case-insensitively,
        /// without repeats, in order of appearance.
        /// </summary>
        private IEnumerable<string> ReportFunctionNames
        {
            get
            {
                var names = new List<string>();
                XmlNode report = _xmlReport.DocumentElement?.SelectSingleNode("//ns:Code", _namespaceManager);
                if (report != null)
                    foreach (Match match in Regex.Matches(report.InnerXml, @"Function (\w+)\s*\(", RegexOptions.IgnoreCase))
                        if (match.Groups.Count > 1 && !names.Contains(match.Groups[1].Value))
                            names.Add(match.Groups[1].Value);
                return names;
            }
        }
        /// <summary>
        /// Names from declarations such as private total as Decimal in the Code block; an optional
        /// var_ prefix stays part of the name, and repeats are not removed.
        /// </summary>
        private IEnumerable<string> ReportVariableNames
        {
            get
            {
                var names = new List<string>();
                XmlNode report = _xmlReport.DocumentElement?.SelectSingleNode("//ns:Code", _namespaceManager);
                if (report != null)
                    foreach (Match match in Regex.Matches(report.InnerXml, @"private ((var_)?\w+)(\(\))?\s+as\s*|public ((var_)?\w+)(\(\))?\s+as\s*", RegexOptions.IgnoreCase))
                        if (match.Groups.Count > 1)
                            names.Add(match.Groups[1].Value);
                return names;
            }
        }

        /// <summary>
        /// Takes the Width child of the root element if present, else the first
        /// ReportSections/ReportSection/Width, else 1in, and converts it with
        /// SsrsReport.GetInchesFromString.
        /// </summary>
        public double Width
        {
            get
            {
                var widthFromString = "1in";
                // The element indexer matches a direct child by name, so this sees only a Width
                // placed directly under the root.
                if (_xmlReport.DocumentElement?["Width"] != null)
                {
                    widthFromString = _xmlReport.DocumentElement["Width"].InnerText;
                }
                else
                {
                    var reportWidthNode = _xmlReport.DocumentElement?.SelectSingleNode("//ns:ReportSections/ns:ReportSection/ns:Width", _namespaceManager);
                    if (reportWidthNode != null)
                        widthFromString = reportWidthNode.InnerText;
                }
                return SsrsReport.GetInchesFromString(widthFromString);
            }
        }
        public double Height
        {
            get
            {
                // Uses the first Body/Height found in the document, and 1in when there is none.
                var reportBodyHeightNode = _xmlReport.DocumentElement?.SelectSingleNode("//ns:Body/ns:Height", _namespaceManager);
                return reportBodyHeightNode != null ? SsrsReport.GetInchesFromString(reportBodyHeightNode.InnerText) : SsrsReport.GetInchesFromString("1in");
            }
        }
        public Dictionary<string, XmlNode> ReportImages
        {
            get
            {
                var dictionary = new Dictionary<string, XmlNode>();
                var embeddedImageNodes = _xmlReport.DocumentElement?.SelectNodes("//ns:EmbeddedImages/ns:EmbeddedImage", _namespaceManager);
                if (embeddedImageNodes != null)
                    foreach (XmlNode node in embeddedImageNodes)
                    {
                        // Keyed by the image's Name attribute; Dictionary.Add throws
                        // ArgumentException if two embedded images share a Name.
                        dictionary.Add(node.Attributes["Name"].Value, node);
                    }
                return dictionary;
            }
        }

        /// <summary>
        /// Appends ReportFriendlyUid to every parameter's Name in place and returns the same live
        /// nodes. Each call appends again: with suffix 12_Sales, Region becomes Region12_Sales,
        /// then Region12_Sales12_Sales.
        /// </summary>
        public XmlNodeList GetReportParameters()
        {
            var parameterNodes = _xmlReport.DocumentElement?.SelectNodes("//ns:ReportParameters/ns:ReportParameter", _namespaceManager);

            if (parameterNodes != null)
                foreach (XmlNode node in parameterNodes)
                {
                    node.Attributes["Name"].Value += ReportFriendlyUid;
                }

            return parameterNodes;
        }

        /// <summary>
        /// Collects the public shared declarations from the Code block, keyed by variable name,
        /// with the whole matched declaration as the value, then deletes every such declaration
        /// from the block.
        /// </summary>
        public Dictionary<string, string> GetDuplicateSharedVariables()
        {
            var dictionary = new Dictionary<string, string>();
            XmlNode code = _xmlReport.DocumentElement?.SelectSingleNode("//ns:Code", _namespaceManager);
            if (code != null)
            {
                // The trailing .* runs to the end of the line, because . does not match a newline;
                // when a name is declared twice, the first declaration is kept in the dictionary.
                foreach (Match match in Regex.Matches(code.InnerXml, @"public shared (?<var>\w+)\s+as\s*.*", RegexOptions.IgnoreCase))
                {
                    if (match.Groups["var"] != null && !dictionary.ContainsKey(match.Groups["var"].Value))
                        dictionary.Add(match.Groups[1].Value, match.ToString());
                }
                // Every matching declaration is removed, including those skipped above as repeats,
                // and reassigning InnerXml rebuilds the Code element's children.
                code.InnerXml = Regex.Replace(code.InnerXml, @"public shared (?<var>\w+)\s+as\s*.*", "", RegexOptions.IgnoreCase);
            }
            return dictionary;
        }

        /// <summary>
        /// Looks up each variable by its constructor-time name, suffixes its Name and returns the
        /// live node. Because the lookup uses the unsuffixed name, a second call finds nothing and
        /// returns an empty list.
        /// </summary>
        public List<XmlNode> GetElementVariables()
        {
            var collection = new List<XmlNode>();
            foreach (var var in _variableNamesOriginal)
            {
                var variable = _xmlReport.DocumentElement?.SelectSingleNode($"//ns:Variables/ns:Variable[@Name=\"{var}\"]", _namespaceManager);
                if (variable != null)
                {
                    variable.Attributes["Name"].Value += ReportFriendlyUid;
                    collection.Add(variable);
                }
            }
            return collection;
        }

        /// <summary>
        /// For each dataset captured at construction, suffixes the DataSet's Name and rewrites the
        /// parameter, function and variable references inside it, returning the live DataSet nodes.
        /// </summary>
        public IEnumerable<XmlNode> GetElementDatasets()
        {
            var collection = new List<XmlNode>();
            foreach (var dsName in _dataSetNamesOriginal)
            {
                var dataSet = _xmlReport.DocumentElement?.SelectSingleNode($"//ns:DataSets/ns:DataSet[@Name=\"{dsName}\"]", _namespaceManager);
                if (dataSet == null)
                {
                    // A dataset no longer present under its original name, for example one already
                    // renamed by an earlier call, is logged and skipped.
                    Logger.Error("Dataset {0} not found", dsName);
                    continue;
                }
                dataSet.Attributes["Name"].Value += ReportFriendlyUid;
                foreach (var pName in ParameterNames)
                {
                    // With suffix 12_Sales, Parameters!Region.Value becomes
                    // Parameters!Region12_Sales.Value; matching is case-insensitive, and ${pname}
                    // keeps the casing found in the text. Since ParameterNames is read live, the
                    // names used are those in the document at call time.
                    var pattern = $@"Parameters!(?<pname>{pName})\.Value";
                    var change = $@"Parameters!${{pname}}{ReportFriendlyUid}.Value";
                    dataSet.InnerXml = Regex.Replace(dataSet.InnerXml, pattern, change, RegexOptions.IgnoreCase);
                }
                foreach (var rfname in ReportFunctionNames)
                {
                    // Code.Fmt( becomes Code.Fmt12_Sales(, the same name GetReportCode gives the
                    // function's definition.
                    var pattern = $@"Code\.(?<fname>{rfname})\s*\(";
                    var change = $@"Code.${{fname}}{ReportFriendlyUid}(";
                    dataSet.InnerXml = Regex.Replace(dataSet.InnerXml, pattern, change, RegexOptions.IgnoreCase);
                }
                foreach (var vName in ReportVariableNames)
                {
                    // Variables called through Code also gain the var_ prefix: Code.total( becomes
                    // Code.var_total12_Sales(, the form GetReportCode gives the declaration.
                    var pattern = $@"Code\.(?<fname>{vName})\s*\(";
                    var change = $@"Code.var_${{fname}}{ReportFriendlyUid}(";
                    dataSet.InnerXml = Regex.Replace(dataSet.InnerXml, pattern, change, RegexOptions.IgnoreCase);
                }
                collection.Add(dataSet);
            }
            return collection;
        }

        /// <summary>
        /// Renames functions, then variables, inside the Code text by plain substring replacement.
        /// Example with suffix U: Function Fmt(x) becomes Function FmtU(x), and total becomes
        /// var_totalU. Assigning InnerText replaces the Code element's children with a single text
        /// node.
        /// </summary>
        public XmlNode GetReportCode()
        {
            var code = _xmlReport.DocumentElement?.SelectSingleNode("//ns:Code", _namespaceManager);

            if (code != null)
            {
                foreach (var fname in ReportFunctionNames)
                {
                    code.InnerText = code.InnerText.Replace(fname, fname + ReportFriendlyUid);
                }
                foreach (var vName in ReportVariableNames)
                {
                    code.InnerText = code.InnerText.Replace(vName, "var_" + vName + ReportFriendlyUid);
                }
            }

            return code;
        }

        /// <summary>
        /// Appends uniquePostfix to a name where it appears as a quoted string inside node, and
        /// then in Value, Hidden and HideDuplicates elements. GetReportElement calls it once per
        /// original dataset name and once per original group name.
        /// </summary>
        private void ReplaceFunctionElement(XmlNode node, string dsName, string uniquePostfix)
        {
            // The optional comma and spaces in the lookbehind can match nothing, so in effect the
            // name must sit directly between two double quotes. Example: Sum(Fields!A.Value,
            // "Orders") becomes Sum(Fields!A.Value, "Orders12_Sales"); an attribute value equal to
            // the name is quoted the same way in the serialized XML and changes too.
            var pattern = "(?<dsname>(?<=\\,?\\s*\")" + dsName + "(?=\\\"))";
            var change = "${dsname}" + uniquePostfix;
            node.InnerXml = Regex.Replace(node.InnerXml, pattern, change, RegexOptions.IgnoreCase | RegexOptions.Multiline);

            // The same quoted match, applied below to each element's text content instead of the
            // serialized XML.
            pattern = "(?<dsname>(?<=\\\")" + dsName + "(?=\\\"))";
            change = "${dsname}" + uniquePostfix;

            // local-name() avoids the ns prefix, so no namespace manager is passed; contains()
            // picks any such element whose text mentions the name, and a path starting with //
            // searches the whole owning document rather than only node.
            string xPath = $"//*[(local-name() = 'Value' or local-name() = 'Hidden' or local-name() = 'HideDuplicates') and contains(., '{dsName}')]";
            var valueNodes = node.SelectNodes(xPath);
            if (valueNodes != null)
            {
                foreach (XmlNode valueNode in valueNodes)
                {
                    var changed = Regex.Replace(valueNode.InnerText, pattern, change, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    valueNode.InnerText = changed;
                }
                // An element whose whole text is exactly the name, with no quotes, is suffixed
                // here unless it is a Value; e.g. a HideDuplicates holding Orders becomes
                // Orders12_Sales.
                foreach (XmlNode valueNode in valueNodes)
                {
                    if (dsName.Equals(valueNode.InnerText) && valueNode.Name != "Value")
                    {
                        valueNode.InnerText += uniquePostfix;
                    }
                }
            }
        }

        /// <summary>
        /// Renames the labelled item and everything it refers to, wraps any item that is not a
        /// Rectangle in a new Rectangle with a title and a rule, positions the result, adds a page
        /// break unless isLastPart is set, and returns the node for the caller to insert. The label
        /// must exist; a missing match leaves reportElement null and the next line throws.
        /// </summary>
        public XmlNode GetReportElement(int zIndex, bool isLastPart)
        {
            var lastElement = isLastPart;
            var reportElement = _xmlReport.DocumentElement?.SelectSingleNode(_xPath, _namespaceManager);
            // Prefixes the label with the report name, e.g. Region chart becomes Sales: Region
            // chart. This runs before the InnerXml rewrites below, which rebuild the subtree and
            // leave reportElement detached; from then on only its text is read.
            reportElement.InnerText = _report.DisplayName + ": " + reportElement.InnerText;

            var reportElementParent = reportElement.ParentNode;
            // The label's parent is the item being extracted. Its new Name, e.g. Chart1 plus
            // 12_Sales giving Chart112_Sales, becomes elementPostfix for the controls, groups and
            // toggle items renamed below.
            reportElementParent.Attributes["Name"].Value += ReportFriendlyUid;
            var elementPostfix = reportElementParent.Attributes["Name"].Value;
            var currentLocationTop = 0.0;
            var sectionWidth = 0.0;
            // The item's own width, or 0 if it has none; it is used only to size the wrapper
            // rectangle.
            if (reportElementParent["Width"] != null)
                sectionWidth = SsrsReport.GetInchesFromString(reportElementParent["Width"].InnerText);

            // Starts with //, so DataSetName elements in the whole document are suffixed, matching
            // the names GetElementDatasets gives the datasets.
            var dataSetNameNodes = reportElementParent.SelectNodes("//ns:DataSetName", _namespaceManager);

            if (dataSetNameNodes != null)
                foreach (XmlNode valueNode in dataSetNameNodes)
                {
                    valueNode.InnerText += ReportFriendlyUid;
                }

            // Quoted dataset references inside the item, such as aggregate scopes, receive the
            // same suffix as the DataSetName elements.
            foreach (var dsName in _dataSetNamesOriginal)
            {
                ReplaceFunctionElement(reportElementParent, dsName, ReportFriendlyUid);
            }

            // The same parameter, function and variable renames as in GetElementDatasets, now over
            // the item's own expressions.
            foreach (var pName in ParameterNames)
            {
                var pattern = $@"Parameters!(?<pname>{pName})\.Value";
                var change = $@"Parameters!${{pname}}{ReportFriendlyUid}.Value";
                reportElementParent.InnerXml = Regex.Replace(reportElementParent.InnerXml, pattern, change, RegexOptions.IgnoreCase);
            }
            foreach (var rfname in ReportFunctionNames)
            {
                var pattern = $@"Code\.(?<fname>{rfname})\s*\(";
                var change = $@"Code.${{fname}}{ReportFriendlyUid}(";
                reportElementParent.InnerXml = Regex.Replace(reportElementParent.InnerXml, pattern, change, RegexOptions.IgnoreCase);
            }
            foreach (var vName in ReportVariableNames)
            {
                var pattern = $@"Code\.(?<fname>{vName})\s*\(";
                var change = $@"Code.var_${{fname}}{ReportFriendlyUid}(";
                reportElementParent.InnerXml = Regex.Replace(reportElementParent.InnerXml, pattern, change, RegexOptions.IgnoreCase);
            }

            // Variables!total.Value becomes Variables!total12_Sales.Value, matching the Name
            // GetElementVariables gives the variable.
            foreach (var vName in _variableNamesOriginal)
            {
                var pattern = $@"Variables\!(?<fn>{vName})\.Value";
                var change = $@"Variables!${{fn}}{ReportFriendlyUid}.Value";
                reportElementParent.InnerXml = Regex.Replace(reportElementParent.InnerXml, pattern, change, RegexOptions.IgnoreCase);
            }

            // Control names get elementPostfix, not ReportFriendlyUid; because the path starts
            // with //, matching controls anywhere in the document are renamed.
            var controlNodes = reportElementParent.SelectNodes("//ns:Textbox | //ns:Chart | //ns:Line | //ns:Tablix | //ns:Rectangle | //ns:Image", _namespaceManager);

            if (controlNodes != null)
                foreach (XmlNode valueNode in controlNodes)
                {
                    valueNode.Attributes["Name"].Value += elementPostfix;
                }

            var groupNodeNames = new List<string>();

            // Each group is renamed with elementPostfix, every HideDuplicates or
            // SortExpressionScope whose text is exactly the old name is pointed at the new one,
            // and each old name is kept once for the quoted-reference pass below.
            var groupNodes = reportElementParent.SelectNodes("//ns:Group", _namespaceManager);
            if (groupNodes != null)
                foreach (XmlNode groupNode in groupNodes)
                {
                    var oldName = groupNode.Attributes?["Name"].Value;
                    var newName = groupNode.Attributes?["Name"].Value + elementPostfix;

                    groupNode.Attributes["Name"].Value = newName;

                    var hideDuplicateNodes = reportElementParent.SelectNodes("//ns:HideDuplicates | //ns:SortExpressionScope", _namespaceManager);

                    if (hideDuplicateNodes != null)
                        foreach (XmlNode duplicateNode in hideDuplicateNodes)
                        {
                            if (duplicateNode.InnerText == oldName)
                            {
                                duplicateNode.InnerText = newName;
                            }
                        }

                    if (!groupNodeNames.Contains(oldName))
                        groupNodeNames.Add(oldName);
                }

            // Quoted group scopes such as RowNumber("Group1") receive the same elementPostfix as
            // the group itself.
            foreach (var groupName in groupNodeNames)
            {
                ReplaceFunctionElement(reportElementParent, groupName, elementPostfix);
            }

            // ToggleItem holds a textbox name, so it takes the same elementPostfix the textboxes
            // received above.
            var itemNodes = reportElementParent.SelectNodes("//ns:ToggleItem", _namespaceManager);

            if (itemNodes != null)
                foreach (XmlNode valueNode in itemNodes)
                {
                    valueNode.InnerText += elementPostfix;
                }

            // A Rectangle is used as it is; any other item is wrapped in a new Rectangle holding a
            // title textbox, a line and the item, and that wrapper becomes the node returned.
            if (reportElementParent.Name != "Rectangle")
            {
                // The wrapper is created in the report's base namespace but is never inserted into
                // the document here; the caller places the returned node.
                var newRectElement = _xmlReport.CreateElement("Rectangle", SsrsReport.GetBaseNsUri(_xmlReport));

                var nameAttr = _xmlReport.CreateAttribute("Name");
                // Example: label Sales: Region chart with suffix 12_Sales gives rectangle_Sales:
                // Region chart_12_Sales, and replacing each run of non-word characters gives
                // rectangle_Sales_Region_chart_12_Sales.
                nameAttr.Value = "rectangle_" + reportElement.InnerText + "_" + ReportFriendlyUid;
                nameAttr.Value = Regex.Replace(nameAttr.Value, @"\W+", "_", RegexOptions.IgnoreCase);
                newRectElement.Attributes?.Append(nameAttr);

                var newReportItemsElement = _xmlReport.CreateElement("ReportItems", SsrsReport.GetBaseNsUri(_xmlReport));
                newRectElement.AppendChild(newReportItemsElement);

                var newStyleElement = _xmlReport.CreateElement("Style", SsrsReport.GetBaseNsUri(_xmlReport));

                newRectElement.AppendChild(newStyleElement);

                var newBorderElement = _xmlReport.CreateElement("Border", SsrsReport.GetBaseNsUri(_xmlReport));

                newStyleElement.AppendChild(newBorderElement);

                var newBorderStyleElement = _xmlReport.CreateElement("Style", SsrsReport.GetBaseNsUri(_xmlReport));

                newBorderElement.AppendChild(newBorderStyleElement);
                newBorderStyleElement.InnerText = "None";

                #region Add Title Element
                var newTextBoxElement = _xmlReport.CreateElement("Textbox", SsrsReport.GetBaseNsUri(_xmlReport));

                var newAttr = _xmlReport.CreateAttribute("Name");
                newAttr.Value = "textbox" + nameAttr.Value;
                newTextBoxElement.Attributes?.Append(newAttr);

                AddSimpleNode("CanGrow", "true", newTextBoxElement);
                AddSimpleNode("KeepTogether", "true", newTextBoxElement);
                var newParagraphsElement = AddSimpleNode("Paragraphs", "", newTextBoxElement);
                var newParagraphElement = AddSimpleNode("Paragraph", "", newParagraphsElement);
                var newTextRunsElement = AddSimpleNode("TextRuns", "", newParagraphElement);
                var newTextRunElement = AddSimpleNode("TextRun", "", newTextRunsElement);
                // The title shows MapLabel, the label as passed in, without the report-name prefix
                // added above.
                AddSimpleNode("Value", MapLabel, newTextRunElement);
                var newTextBoxInnerStyleElement = AddSimpleNode("Style", "", newTextRunElement);
                AddSimpleNode("FontFamily", "Segoe UI Semibold", newTextBoxInnerStyleElement);
                AddSimpleNode("FontSize", "11pt", newTextBoxInnerStyleElement);
                AddSimpleNode("FontWeight", "Normal", newTextBoxInnerStyleElement);
                AddSimpleNode("Style", "", newParagraphElement);
                AddSimpleNode("Top", "0.01cm", newTextBoxElement);
                AddSimpleNode("Left", "0cm", newTextBoxElement);
                AddSimpleNode("Height", "0.68cm", newTextBoxElement);
                AddSimpleNode("Width", "27cm", newTextBoxElement);
                AddSimpleNode("ZIndex", "1", newTextBoxElement);

                var newInnerStyleElement = AddSimpleNode("Style", "", newTextBoxElement);
                var newBorderStyle = AddSimpleNode("Border", "", newInnerStyleElement);
                AddSimpleNode("Style", "None", newBorderStyle);
                AddSimpleNode("PaddingLeft", "2pt", newInnerStyleElement);
                AddSimpleNode("PaddingRight", "2pt", newInnerStyleElement);
                AddSimpleNode("PaddingTop", "2pt", newInnerStyleElement);
                AddSimpleNode("PaddingBottom", "2pt", newInnerStyleElement);
                newReportItemsElement.AppendChild(newTextBoxElement);
                #endregion
                #region Add Line Element
                // Created as a child of the textbox's Style; the AppendChild below moves it into
                // ReportItems, since appending a node that is already in a tree removes it from
                // its old parent.
                var newLineElement = AddSimpleNode("Line", "", newInnerStyleElement);

                newAttr = _xmlReport.CreateAttribute("Name");
                newAttr.Value = "line" + nameAttr.Value;
                newLineElement.Attributes.Append(newAttr);

                AddSimpleNode("Top", "0.7cm", newLineElement);
                AddSimpleNode("Left", "0cm", newLineElement);
                AddSimpleNode("Height", "0cm", newLineElement);
                AddSimpleNode("ZIndex", "2", newLineElement);
                AddSimpleNode("Width", "27cm", newLineElement);
                // Makes the wrapper at least as wide as the 27cm line in inches, as given by
                // GetInchesFromString; the wrapper width below adds 0.5 in to this.
                var lineElementWidth = SsrsReport.GetInchesFromString(newLineElement["Width"].InnerText);
                if (sectionWidth < lineElementWidth)
                    sectionWidth = lineElementWidth;

                newInnerStyleElement = AddSimpleNode("Style", "", newLineElement);

                newBorderStyle = AddSimpleNode("Border", "", newInnerStyleElement);

                AddSimpleNode("Style", "None", newBorderStyle);
                AddSimpleNode("Color", "#2c6e97", newBorderStyle);
                AddSimpleNode("Width", "0.75pt", newBorderStyle);

                newReportItemsElement.AppendChild(newLineElement);
                #endregion
                // Moves the item 1cm down, below the title textbox at 0.01cm (0.68cm high) and the
                // line at 0.7cm.
                SetSimpleNode("Top", "1cm", reportElementParent);

                // The height comes from the item, else its parent, else its grandparent, else 1in.
                var reportElementHeight = "1in";

                if (reportElementParent["Height"] != null)
                    reportElementHeight = reportElementParent["Height"].InnerText;
                else if (reportElementParent.ParentNode["Height"] != null)
                    reportElementHeight = reportElementParent.ParentNode["Height"].InnerText;
                else if (reportElementParent.ParentNode.ParentNode["Height"] != null)
                    reportElementHeight = reportElementParent.ParentNode.ParentNode["Height"].InnerText;

                // The wrapper's height is the item's top plus its height, both in inches: with a
                // 3in item that is 1cm plus 3in.
                currentLocationTop += SsrsReport.GetInchesFromString(reportElementParent["Top"].InnerText) + SsrsReport.GetInchesFromString(reportElementHeight);

                SetSimpleNode("Height", SsrsReport.FormatAsInch(currentLocationTop), newRectElement);
                // ZIndex 3 puts the item above the title textbox (1) and the line (2).
                SetSimpleNode("ZIndex", "3", reportElementParent);

                AddSimpleNode("Width", SsrsReport.FormatAsInch(sectionWidth + 0.5), newRectElement);
                SetSimpleNode("Left", "0cm", reportElementParent);
                AddSimpleNode("Left", "0cm", newRectElement);
                // Moves the item out of its place in the report and into the wrapper.
                newReportItemsElement.AppendChild(reportElementParent);


                // The PageBreak holding the first End break location found is removed; a break for
                // the whole part is added below when it is not the last.
                var endPageBreaks = reportElementParent.SelectNodes(@"//ns:PageBreak/ns:BreakLocation[text()=""End""]", _namespaceManager);
                if (endPageBreaks != null && endPageBreaks.Count > 0)
                {
                    var endPageBreak = endPageBreaks[0];
                    endPageBreak.ParentNode?.ParentNode?.RemoveChild(endPageBreak.ParentNode);
                }
                reportElementParent = newRectElement;
            }
            // From here reportElementParent is either the wrapper or the original Rectangle, and
            // both are positioned the same way.
            SetSimpleNode("Top", "1in", reportElementParent);
            // Every part except the last ends with a page break; SetSimpleNode reuses an existing
            // PageBreak and then sets its BreakLocation.
            if (!lastElement)
            {
                var pbContainer = SetSimpleNode("PageBreak", "", reportElementParent);
                SetSimpleNode("BreakLocation", "End", pbContainer);
            }

            SetSimpleNode("ZIndex", zIndex.ToString(), reportElementParent);
            // The bookmark text is the prefixed label, e.g. Sales: Region chart.
            SetSimpleNode("Bookmark", reportElement.InnerText, reportElementParent);

            return reportElementParent;
        }

        /// <summary>
        /// Builds a detached header Rectangle for the whole report holding the report name, a
        /// Description caption, a solid rule and the description text, with the given zIndex and a
        /// bookmark of the report name. The children sit at 0.01 to 1.11cm, 1.2 to 1.88cm, the line
        /// at 1.9cm and 2.0 to 3.0cm, so the 3.1cm height set below encloses them all.
        /// </summary>
        public XmlNode GetTitleRectangle(int zIndex)
        {
            XmlElement newRectElement = _xmlReport.CreateElement("Rectangle", SsrsReport.GetBaseNsUri(_xmlReport));

            var nameAttr = _xmlReport.CreateAttribute("Name");
            nameAttr.Value = "rectangleReportTitle_" + ReportFriendlyUid;
            nameAttr.Value = Regex.Replace(nameAttr.Value, @"\W+", "_", RegexOptions.IgnoreCase);
            newRectElement.Attributes?.Append(nameAttr);

            var newReportItemsElement = _xmlReport.CreateElement("ReportItems", SsrsReport.GetBaseNsUri(_xmlReport));
            newRectElement.AppendChild(newReportItemsElement);

            var newStyleElement = _xmlReport.CreateElement("Style", SsrsReport.GetBaseNsUri(_xmlReport));

            newRectElement.AppendChild(newStyleElement);

            var newBorderElement = _xmlReport.CreateElement("Border", SsrsReport.GetBaseNsUri(_xmlReport));

            newStyleElement.AppendChild(newBorderElement);

            var newBorderStyleElement = _xmlReport.CreateElement("Style", SsrsReport.GetBaseNsUri(_xmlReport));

            newBorderElement.AppendChild(newBorderStyleElement);
            newBorderStyleElement.InnerText = "None";

            #region Add Title Element
            var newTextBoxElement = _xmlReport.CreateElement("Textbox", SsrsReport.GetBaseNsUri(_xmlReport));

            var newAttr = _xmlReport.CreateAttribute("Name");
            newAttr.Value = "textboxReportTitle" + nameAttr.Value;
            newTextBoxElement.Attributes?.Append(newAttr);

            AddSimpleNode("CanGrow", "true", newTextBoxElement);
            AddSimpleNode("KeepTogether", "true", newTextBoxElement);
            var newParagraphsElement = AddSimpleNode("Paragraphs", "", newTextBoxElement);
            var newParagraphElement = AddSimpleNode("Paragraph", "", newParagraphsElement);
            var newTextRunsElement = AddSimpleNode("TextRuns", "", newParagraphElement);
            var newTextRunElement = AddSimpleNode("TextRun", "", newTextRunsElement);
            AddSimpleNode("Value", _report.DisplayName, newTextRunElement);
            var newTextBoxInnerStyleElement = AddSimpleNode("Style", "", newTextRunElement);
            AddSimpleNode("FontFamily", "Segoe UI", newTextBoxInnerStyleElement);
            AddSimpleNode("FontSize", "20pt", newTextBoxInnerStyleElement);
            AddSimpleNode("FontWeight", "Normal", newTextBoxInnerStyleElement);
            AddSimpleNode("Color", "#337caa", newTextBoxInnerStyleElement);
            AddSimpleNode("Style", "", newParagraphElement);
            AddSimpleNode("Top", "0.01cm", newTextBoxElement);
            AddSimpleNode("Left", "0cm", newTextBoxElement);
            AddSimpleNode("Height", "1.1cm", newTextBoxElement);
            AddSimpleNode("Width", "29cm", newTextBoxElement);
            AddSimpleNode("ZIndex", "201", newTextBoxElement);

            var newInnerStyleElement = AddSimpleNode("Style", "", newTextBoxElement);
            var newBorderStyle = AddSimpleNode("Border", "", newInnerStyleElement);
            AddSimpleNode("Style", "None", newBorderStyle);
            AddSimpleNode("PaddingLeft", "2pt", newInnerStyleElement);
            AddSimpleNode("PaddingRight", "2pt", newInnerStyleElement);
            AddSimpleNode("PaddingTop", "2pt", newInnerStyleElement);
            AddSimpleNode("PaddingBottom", "2pt", newInnerStyleElement);
            newReportItemsElement.AppendChild(newTextBoxElement);
            #endregion
            #region Add Description Element
            newTextBoxElement = _xmlReport.CreateElement("Textbox", SsrsReport.GetBaseNsUri(_xmlReport));

            newAttr = _xmlReport.CreateAttribute("Name");
            newAttr.Value = "textboxDescription" + nameAttr.Value;
            newTextBoxElement.Attributes?.Append(newAttr);

            AddSimpleNode("CanGrow", "true", newTextBoxElement);
            AddSimpleNode("KeepTogether", "true", newTextBoxElement);
            newParagraphsElement = AddSimpleNode("Paragraphs", "", newTextBoxElement);
            newParagraphElement = AddSimpleNode("Paragraph", "", newParagraphsElement);
            newTextRunsElement = AddSimpleNode("TextRuns", "", newParagraphElement);
            newTextRunElement = AddSimpleNode("TextRun", "", newTextRunsElement);
            AddSimpleNode("Value", "Description", newTextRunElement);
            newTextBoxInnerStyleElement = AddSimpleNode("Style", "", newTextRunElement);
            AddSimpleNode("FontFamily", "Segoe UI Semibold", newTextBoxInnerStyleElement);
            AddSimpleNode("FontSize", "11pt", newTextBoxInnerStyleElement);
            AddSimpleNode("FontWeight", "Normal", newTextBoxInnerStyleElement);
            AddSimpleNode("Style", "", newParagraphElement);
            AddSimpleNode("Top", "1.2cm", newTextBoxElement);
            AddSimpleNode("Left", "0cm", newTextBoxElement);
            AddSimpleNode("Height", "0.68cm", newTextBoxElement);
            AddSimpleNode("Width", "29cm", newTextBoxElement);
            AddSimpleNode("ZIndex", "202", newTextBoxElement);

            newInnerStyleElement = AddSimpleNode("Style", "", newTextBoxElement);
            newBorderStyle = AddSimpleNode("Border", "", newInnerStyleElement);
            AddSimpleNode("Style", "None", newBorderStyle);
            AddSimpleNode("PaddingLeft", "2pt", newInnerStyleElement);
            AddSimpleNode("PaddingRight", "2pt", newInnerStyleElement);
            AddSimpleNode("PaddingTop", "2pt", newInnerStyleElement);
            AddSimpleNode("PaddingBottom", "2pt", newInnerStyleElement);
            newReportItemsElement.AppendChild(newTextBoxElement);
            #endregion
            #region Add Line Element
            // As in GetReportElement, the line is created under the caption's Style and moved into
            // ReportItems by the AppendChild further down.
            var newLineElement = AddSimpleNode("Line", "", newInnerStyleElement);

            newAttr = _xmlReport.CreateAttribute("Name");
            newAttr.Value = "line" + nameAttr.Value;
            newLineElement.Attributes?.Append(newAttr);

            AddSimpleNode("Top", "1.9cm", newLineElement);
            AddSimpleNode("Left", "0cm", newLineElement);
            AddSimpleNode("Height", "0cm", newLineElement);
            AddSimpleNode("Width", "29cm", newLineElement);
            AddSimpleNode("ZIndex", "203", newLineElement);

            newInnerStyleElement = AddSimpleNode("Style", "", newLineElement);

            newBorderStyle = AddSimpleNode("Border", "", newInnerStyleElement);

            AddSimpleNode("Style", "Solid", newBorderStyle);
            AddSimpleNode("Color", "#2c6e97", newBorderStyle);
            AddSimpleNode("Width", "0.75pt", newBorderStyle);

            newReportItemsElement.AppendChild(newLineElement);
            #endregion
            #region Add Description Value Element
            newTextBoxElement = _xmlReport.CreateElement("Textbox", SsrsReport.GetBaseNsUri(_xmlReport));

            newAttr = _xmlReport.CreateAttribute("Name");
            newAttr.Value = "textboxDescriptionValue" + nameAttr.Value;
            newTextBoxElement.Attributes?.Append(newAttr);

            AddSimpleNode("CanGrow", "true", newTextBoxElement);
            AddSimpleNode("KeepTogether", "true", newTextBoxElement);
            newParagraphsElement = AddSimpleNode("Paragraphs", "", newTextBoxElement);
            newParagraphElement = AddSimpleNode("Paragraph", "", newParagraphsElement);
            newTextRunsElement = AddSimpleNode("TextRuns", "", newParagraphElement);
            newTextRunElement = AddSimpleNode("TextRun", "", newTextRunsElement);
            // Falls back to the description inside the report definition when the report's own
            // description is null or empty.
            AddSimpleNode("Value", string.IsNullOrEmpty(_report.Description)
                                            ? _report.ReportDefinition.ReportDefinition.Description
                                            : _report.Description, newTextRunElement);
            newTextBoxInnerStyleElement = AddSimpleNode("Style", "", newTextRunElement);
            AddSimpleNode("FontFamily", "Segoe UI", newTextBoxInnerStyleElement);
            AddSimpleNode("FontSize", "8pt", newTextBoxInnerStyleElement);
            AddSimpleNode("Style", "", newParagraphElement);
            AddSimpleNode("Top", "2.0cm", newTextBoxElement);
            AddSimpleNode("Left", "0cm", newTextBoxElement);
            AddSimpleNode("Height", "1.0cm", newTextBoxElement);
            AddSimpleNode("Width", "29cm", newTextBoxElement);
            AddSimpleNode("ZIndex", "204", newTextBoxElement);

            newInnerStyleElement = AddSimpleNode("Style", "", newTextBoxElement);
            newBorderStyle = AddSimpleNode("Border", "", newInnerStyleElement);
            AddSimpleNode("Style", "None", newBorderStyle);
            AddSimpleNode("PaddingLeft", "2pt", newInnerStyleElement);
            AddSimpleNode("PaddingRight", "2pt", newInnerStyleElement);
            AddSimpleNode("PaddingTop", "2pt", newInnerStyleElement);
            AddSimpleNode("PaddingBottom", "2pt", newInnerStyleElement);
            newReportItemsElement.AppendChild(newTextBoxElement);
            #endregion

            var reportElementHeight = _xmlReport.CreateElement("Height", SsrsReport.GetBaseNsUri(_xmlReport));
            newRectElement.AppendChild(reportElementHeight);
            reportElementHeight.InnerText = "3.1cm";

            var reportElementTop = _xmlReport.CreateElement("Top", SsrsReport.GetBaseNsUri(_xmlReport));
            reportElementTop.InnerText = "1in";
            newRectElement.AppendChild(reportElementTop);

            var reportElementBookmark = _xmlReport.CreateElement("Bookmark", SsrsReport.GetBaseNsUri(_xmlReport));
            reportElementBookmark.InnerText = _report.DisplayName;
            newRectElement.AppendChild(reportElementBookmark);

            var reportElementZIndex = _xmlReport.CreateElement("ZIndex", SsrsReport.GetBaseNsUri(_xmlReport));
            reportElementZIndex.InnerText = zIndex.ToString();
            newRectElement.AppendChild(reportElementZIndex);

            return newRectElement;
        }

        /// <summary>
        /// Quotes text as an XPath literal: in apostrophes, else in double quotes, else as a
        /// concat() of pieces split at the apostrophes.
        /// </summary>
        private static string XPathLiteral(string value)
        {
            // Example: it's "x" contains both quote kinds, so it falls through to
            // concat('it',"'",'s "x"').
            if (!value.Contains("'")) return "'" + value + "'";
            if (!value.Contains("\"")) return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Creates an element in the report's base namespace and appends it as the last child of
        /// parent; an empty innerText leaves it without a text node, which is how container
        /// elements are built.
        /// </summary>
        private XmlNode AddSimpleNode(string name, string innerText, XmlNode parent)
        {
            var wNode = _xmlReport.CreateElement(name, SsrsReport.GetBaseNsUri(_xmlReport));
            if (innerText != string.Empty)
                wNode.InnerText = innerText;
            parent.AppendChild(wNode);
            return wNode;
        }

        /// <summary>
        /// Updates the first child with that name, or adds one if there is none. With an empty
        /// innerText an existing child keeps its text and is only returned, as GetReportElement
        /// relies on for PageBreak.
        /// </summary>
        private XmlNode SetSimpleNode(string name, string innerText, XmlNode parent)
        {
            if (parent[name] == null)
                return AddSimpleNode(name, innerText, parent);

            if (innerText != string.Empty)
                parent[name].InnerText = innerText;
            return parent[name];
        }

        public int CompareTo(SsrsReportElement comparePart)
        {
            // Ordering is ordinal over the label XPath, and a null argument sorts before this
            // element.
            return comparePart == null ? 1 : String.Compare(_xPath, comparePart._xPath, StringComparison.Ordinal);
        }

        public bool Equals(SsrsReportElement other)
        {
            // Identity rests on the label XPath alone, so elements from two reports with the same
            // label are equal.
            return other != null && _xPath.Equals(other._xPath);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SsrsReportElement);
        }

        public override int GetHashCode()
        {
            // Consistent with Equals, since both use only _xPath.
            return _xPath.GetHashCode();
        }

        public override string ToString()
        {
            return "Report: " + ReportFriendlyUid + " Name: " + _xPath;
        }
    }
}
