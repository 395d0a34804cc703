/*
 * Takes one report-definition template and pulls out one section, found by its DocumentMapLabel
 * value, along with the parameters, variables, code, data sets and images it depends on. It
 * appends ReportFriendlyUid (and, for report items and groups, a per-part postfix) to every name
 * and every reference to those names. The constructor parses the template into _root and captures
 * the original parameter, variable and data set names once. Most public methods then edit that
 * shared _root tree in place. Each rename therefore sticks, and the order and number of calls
 * matter: calling a renaming method twice can append the suffix twice. Instances compare, equate
 * and hash only by section name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using Cyleno.Reporter.ReportProcessing.Extensions;

namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing
{
    /// <summary>
    /// Equality, ordering and hashing all use only _sectionName, so two elements built from
    /// different templates with the same section name are treated as equal.
    /// </summary>
    public sealed class XmlReportElement :
        IEquatable<XmlReportElement>,
        IComparable<XmlReportElement>
    {
        /// <summary>
        /// Report item kinds whose Name attribute gets the part postfix in GetReportElement;
        /// matching is case-insensitive on the element's local name.
        /// </summary>
        private readonly ISet<string> _components = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
                                                           {
                                                               "Textbox",
                                                               "Chart",
                                                               "Line",
                                                               "Image",
                                                               "Rectangle",
                                                               "Tablix"
                                                           };

        /// <summary>
        /// Used only for the XPath query in ReplaceFunctionElement.
        /// </summary>
        private readonly XmlNamespaceManager _namespaceManager;
        /// <summary>
        /// Base namespace of the template; every element lookup and every element built here is
        /// qualified with it.
        /// </summary>
        private readonly XNamespace _ns;
        /// <summary>
        /// Root of the parsed template, shared and mutated by GetReportParameters, GetReportCode,
        /// GetDuplicateSharedVariables, GetReportElement and GetElementDataSets.
        /// </summary>
        private readonly XElement _root;
        /// <summary>
        /// These three name lists are captured at construction, so they keep the original,
        /// unsuffixed names even after _root has been renamed.
        /// </summary>
        private readonly List<string> _parameterNames;
        private readonly List<string> _variableNames;
        private readonly List<string> _dataSetNames;
        /// <summary>
        /// Text searched for among DocumentMapLabel values to locate the section, and the key for
        /// equality and ordering.
        /// </summary>
        private readonly string _sectionName;

        public XmlReportElement(
            string reportTemplate,
            string reportName,
            string reportDescription,
            string reportTemplateUid,
            string sectionName
        )
        {
            _sectionName = sectionName;
            this.MapLabel = sectionName;
            this.ReportName = reportName;
            this.ReportDescription = reportDescription;
            this.ReportTemplateUid = reportTemplateUid;
            // The 2008 report-definition namespace URI is swapped for the 2010 one as plain text
            // before parsing, so older templates are read under the newer namespace that _ns and
            // all lookups expect.
            XDocument doc =
                XDocument.Parse( reportTemplate.Replace(
                                 "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition",
                                 "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition" ) );

            _root = doc.Root;

            // Setup Xml NameSpace
            _namespaceManager = _root.GetXmlNamespaceManager();
            // Must run before the name lists below are built, because they look up elements
            // through _ns.
            _ns = XmlReportTemplateHelper.GetBaseNamespace( _root );

            // Searching ReportParameter's Name attr values
            _parameterNames = this.GetParameterNamesInternal();
            _variableNames = this.GetVariableNamesInternal();
            _dataSetNames = this.GetDataSetNamesInternal();
        }

        public string MapLabel { get; }

        public string ReportName { get; }

        private string ReportDescription { get; }

        private string ReportTemplateUid { get; }

        /// <summary>
        /// Suffix appended to names for this report. For example, uid "A1-b" and name "Sales
        /// Report" give "A1-b_Sales Report". Spaces then become underscores, and \W strips the
        /// dash, leaving "A1b_Sales_Report". It is recomputed on each access.
        /// </summary>
        public string ReportFriendlyUid
        {
            get
            {
                return Regex.Replace(
                    ( this.ReportTemplateUid + "_" + this.ReportName ).Trim().Replace( " ", "_" ),
                    @"\W",
                    "",
                    RegexOptions.IgnoreCase );
            }
        }

        /// <summary>
        /// Returns an empty dictionary when the template has no EmbeddedImages element; otherwise
        /// the images are keyed by their Name attribute through ToDictionaryByAttribute.
        /// </summary>
        public IDictionary<string, XElement> ReportImages =>
            _root.Element( _ns + "EmbeddedImages" )
                ?.Elements( _ns + "EmbeddedImage" )
                .ToDictionaryByAttribute( "Name" ) ?? new Dictionary<string, XElement>();

        /// <summary>
        /// Берем параметры из отчета и разносим их по отчетам
        /// </summary>
        public IEnumerable<XElement> GetReportParameters()
        {
            // Materialized with ToList so the elements returned are the live nodes in _root that
            // are renamed below.
            IEnumerable<XElement> parameters = _root.Element( _ns + "ReportParameters" )?.Elements().ToList();

            if ( parameters != null )
                foreach ( XElement parameter in parameters )
                {
                    // Appends the suffix to the parameter's own Name unconditionally, so a second
                    // call appends it again.
                    parameter.Attribute( "Name" )?.SetValue( parameter.Attribute( "Name" )?.Value + this.ReportFriendlyUid );

                    // DataSetName references inside the parameter, such as for valid or default
                    // values, are suffixed only if not already suffixed, so these stay stable
                    // across repeated calls.
                    foreach ( XElement parameterDataSetName in parameter.Descendants( _ns + "DataSetName" ) )
                        if ( !parameterDataSetName.Value.EndsWith( this.ReportFriendlyUid ) )
                            parameterDataSetName.SetValue( parameterDataSetName.Value + this.ReportFriendlyUid );
                }

            // Null when the template has no ReportParameters element.
            return parameters;
        }

        /// <summary>
        /// Unlike GetReportParameters, this works on copies. _root keeps the original Variable
        /// elements and only the returned clones carry the suffixed Name.
        /// </summary>
        public List<XElement> GetReportVariables()
        {
            List<XElement> variables = new List<XElement>();

            foreach ( string variableName in _variableNames )
            {
                // Looks for the first child of Variables whose Name matches exactly; names not
                // found are skipped.
                XElement? parameter =
                    _root.Element( _ns + "Variables" )
                        ?.Elements()
                        .FirstOrDefault( e => string.Equals(
                                             e.Attribute( "Name" )?.Value,
                                             variableName,
                                             StringComparison.InvariantCulture ) );

                if ( parameter != null )
                {
                    // The copy constructor deep-copies the element, so renaming it does not touch
                    // _root.
                    XElement newParameter = new XElement( parameter );
                    newParameter.Attribute( "Name" )?.SetValue( newParameter.Attribute( "Name" )?.Value + this.ReportFriendlyUid );
                    variables.Add( newParameter );
                }
            }

            return variables;
        }

        /// <summary>
        /// Renames functions and variables directly in the Code element of _root and returns that
        /// element, or null when there is none. Later calls to GetReportFunctionNames read this
        /// edited text and so return the suffixed names.
        /// </summary>
        public XElement GetReportCode()
        {
            XElement? code = _root.Element( _ns + "Code" );

            if ( code != null )
            {
                // Plain string Replace with no word boundaries, so every occurrence of the name is
                // suffixed. With uid "U", "Foo" becomes "FooU".
                foreach ( string reportFunctionName in this.GetReportFunctionNames() )
                    code.SetValue( code.Value.Replace( reportFunctionName, reportFunctionName + this.ReportFriendlyUid ) );

                // A variable X becomes "var_X" plus the suffix, matching the Code.var_ rewrites in
                // GetReportElement and GetElementDataSets.
                foreach ( string reportVariablesName in this.GetReportVariablesNames() )
                    code.SetValue( code.Value.Replace( reportVariablesName, "var_" + reportVariablesName + this.ReportFriendlyUid ) );
            }

            return code;
        }

        /// <summary>
        /// Collects each "public shared &lt;name&gt; as ..." declaration line from the code, keyed
        /// by the declared name, and keeps only the first line per name. It then deletes all such
        /// lines from the Code element in _root, so a second call returns an empty dictionary.
        /// </summary>
        public IDictionary<string, string> GetDuplicateSharedVariables()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            XElement? code = _root.Element( _ns + "Code" );

            if ( code != null )
            {
                // The trailing .* runs to the end of the line, so the whole declaration line is
                // captured and later removed.
                MatchCollection matches =
                    Regex.Matches( code.Value, "public shared (?<var>\\w+)\\s+as\\s*.*", RegexOptions.IgnoreCase );

                foreach ( Match match in matches )
                    if ( match.Groups["var"] != null && !result.ContainsKey( match.Groups["var"].Value ) )
                        result.Add( match.Groups[1].Value, match.ToString() );
                // Removal edits _root, so later GetReportCode output no longer contains these
                // declarations.
                code.SetValue( Regex.Replace( code.Value, "public shared (?<var>\\w+)\\s+as\\s*.*", "", RegexOptions.IgnoreCase ) );
            }

            return result;
        }

        /// <summary>
        /// Cuts the section out of the template, renames every name and reference inside it, wraps
        /// it in a titled rectangle when needed, and positions it. zIndex sets its stacking order,
        /// and isLastPart decides whether a page break follows. It mutates _root, including the
        /// DocumentMapLabel text, so it is meant to be called once per instance.
        /// </summary>
        public XElement GetReportElement( int zIndex, bool isLastPart )
        {
            // SingleOrDefault throws if more than one DocumentMapLabel carries the section name,
            // and null leads to the exception below.
            XElement? documentMapLabel = _root.Descendants( _ns + "DocumentMapLabel" )
                .SingleOrDefault( e => string.Equals( e.Value, _sectionName, StringComparison.Ordinal ) );

            if ( documentMapLabel == null )
            {
                throw new InvalidOperationException( $"Cannot found element by sectionName expression '{_sectionName}'" );
            }

            // For example, report "Sales" and section "Totals" give the label "Sales: Totals";
            // this text is later reused for the rectangle name and the Bookmark.
            documentMapLabel.Value = this.ReportName + ": " + documentMapLabel.Value;

            XElement? part = documentMapLabel.Parent;

            if ( part == null )
            {
                throw new InvalidOperationException( $"Element by SectionName '{_sectionName}' is invalid" );
            }

            // partPostfix is the part's own Name plus the friendly uid. For example, part
            // "Tablix1" with uid "U" gives "Tablix1U", and a nested textbox "tb1" becomes
            // "tb1Tablix1U".
            string partPostfix = part.Attribute( "Name" )?.Value + this.ReportFriendlyUid;
            part.Attribute( "Name" )?.SetValue( partPostfix );

            var partWidthStr = part.Element( _ns + "Width" )?.Value;
            // A missing Width counts as 0 and is then raised to the minimum below.
            var partWidth = partWidthStr == null ? 0 : XmlReportSize.ParseOrDefault( partWidthStr ).Inches;

            double top = 0;
            // Widths are compared in inches, and the part is treated as at least 27 cm wide.
            var maxFormWidth = XmlReportSize.FromCm( 27 ).Inches;

            if ( partWidth < maxFormWidth )
            {
                partWidth = maxFormWidth;
            }

            // Each pass serializes and reparses, so part is a detached copy from here on and no
            // longer sits in _root.
            foreach ( string dataSetName in _dataSetNames )
                part = this.ReplaceDataSetsElements( part, dataSetName, this.ReportFriendlyUid );

            // Descendants excludes part itself, whose name was already set above; ToList fixes the
            // set before renaming.
            IEnumerable<XElement> subElements =
                part.Descendants().Where( e => _components.Contains( e.Name.LocalName ) ).ToList();

            List<string> mainElementNames = new List<string>();

            foreach ( XElement reportItem in subElements )
            {
                string name = reportItem.Attribute( "Name" )?.Value;
                // The original name is kept so that RowNumber scope strings can be rewritten to
                // the new name below.
                reportItem.Attribute( "Name" )?.SetValue( reportItem.Attribute( "Name" )?.Value + partPostfix );
                mainElementNames.Add( name );
            }

            // The remaining reference rewrites work on the serialized XML text, because scopes and
            // names appear inside expression strings rather than as attributes.
            var buff = part.ToString( SaveOptions.None );

            foreach ( string element in mainElementNames )
            {
                // RowNumber("tb1" becomes RowNumber("tb1Tablix1U", matching the renamed item.
                var rePattern = "RowNumber\\(\"(?<pname>" + element + ")\"";
                var reReplacement = "RowNumber(\"${pname}" + partPostfix + "\"";
                buff = Regex.Replace( buff, rePattern, reReplacement, RegexOptions.IgnoreCase );
            }

            foreach ( string parameterName in _parameterNames )
            {
                // Parameters!P.Value becomes Parameters!PU.Value, matching the names
                // GetReportParameters gives with uid U.
                var rePattern = "Parameters!(?<pname>" + parameterName + ")\\.Value";
                var reReplacement = "Parameters!${pname}" + this.ReportFriendlyUid + ".Value";
                buff = Regex.Replace( buff, rePattern, reReplacement, RegexOptions.IgnoreCase );
            }

            foreach ( string functionName in this.GetReportFunctionNames() )
            {
                var rePattern = "Code\\.(?<fname>" + functionName + ")\\s*\\(";
                var reReplacement = "Code.${fname}" + this.ReportFriendlyUid + "(";
                buff = Regex.Replace( buff, rePattern, reReplacement, RegexOptions.IgnoreCase );
            }

            // A call Code.X( to a variable becomes Code.var_XU(, in line with the var_ renaming
            // done by GetReportCode.
            foreach ( string variableName in _variableNames )
            {
                var rePattern = "Code\\.(?<fname>" + variableName + ")\\s*\\(";
                var reReplacement = "Code.var_${fname}" + this.ReportFriendlyUid + "(";
                buff = Regex.Replace( buff, rePattern, reReplacement, RegexOptions.IgnoreCase );
            }

            foreach ( string variableName in _variableNames )
            {
                // Variables!X.Value becomes Variables!XU.Value, matching the Name given by
                // GetReportVariables.
                var rePattern = "Variables\\!(?<fn>" + variableName + ")\\.Value";
                var reReplacement = "Variables!${fn}" + this.ReportFriendlyUid + ".Value";
                buff = Regex.Replace( buff, rePattern, reReplacement, RegexOptions.IgnoreCase );
            }

            // Reparsing turns the rewritten text back into elements for the group and layout edits
            // that follow.
            part = XElement.Parse( buff );

            var groupNames = new List<string>();

            // HideDuplicates="Issue" SortExpressionScope="Issue"
            foreach ( XElement group in part.Descendants( _ns + "Group" ) )
            {
                var groupName = group.Attribute( "Name" )?.Value;
                var publicGroupName = group.Attribute( "Name" )?.Value + partPostfix;
                group.Attribute( "Name" )?.SetValue( publicGroupName );

                // This scans the whole part for every group, so a value equal to an earlier
                // group's old name is matched each time that name repeats.
                foreach ( XElement hideDuplicateOrSortElement in part.Descendants()
                             .Where(
                                 e => string.Equals( e.Name.LocalName, "HideDuplicates", StringComparison.Ordinal ) ||
                                      string.Equals( e.Name.LocalName, "SortExpressionScope", StringComparison.Ordinal ) ) )
                    if ( string.Equals( hideDuplicateOrSortElement.Value, groupName, StringComparison.InvariantCulture ) )
                        hideDuplicateOrSortElement.SetValue( publicGroupName );

                if ( !groupNames.Contains( groupName ) )
                    groupNames.Add( groupName );
            }

            // Each distinct old group name is then rewritten inside expression strings, such as
            // aggregate scopes, by ReplaceFunctionElement.
            foreach ( string groupName in groupNames ) { part = this.ReplaceFunctionElement( part, groupName, partPostfix ); }

            // ToggleItem names a report item, which was renamed to name plus partPostfix above, so
            // the same postfix is appended here.
            foreach ( XElement reportAction in part.Descendants( _ns + "ToggleItem" ) )
            {
                reportAction.SetValue( reportAction.Value + partPostfix );
            }

            //There must be elements like "Textbox", "Chart", etc. in the tags "ReportItem" is the cradle object, the main one is "Rectangle"
            //to wrap nested chunks, we need to make the rectangle "Rectangle", replace the "Textbox" label under it
            if ( !part.Name.LocalName.Equals( "Rectangle", StringComparison.Ordinal ) )
            {
                if ( part.Element( _ns + "Top" ) == null ) { part.Add( new XElement( _ns + "Top", "1cm" ) ); }
                else { part.Element( _ns + "Top" )?.SetValue( "1cm" ); }

                if ( part.Element( _ns + "Left" ) == null ) { part.Add( new XElement( _ns + "Left", "0cm" ) ); }
                else { part.Element( _ns + "Left" )?.SetValue( "0cm" ); }

                if ( part.Element( _ns + "ZIndex" ) == null ) { part.Add( new XElement( _ns + "ZIndex", "3" ) ); }
                else { part.Element( _ns + "ZIndex" )?.SetValue( "3" ); }

                // The part height is its own Height. Failing that, it is a Height child of the
                // parent, then of the grandparent, and otherwise 1in.
                var partAny =  part.Element(_ns + "Height");
var partHeight = "1in";
if (partAny != null) { partHeight = partAny.Value; } else if (part.Parent?.Element("Height") != null){ partHeight = part.Parent?.Element("Height")?.Value; } else if (part.Parent?.Parent?.Element("Height") != null){ partHeight = part.Parent?.Parent.Element("Height")?.Value; }
            

                // The wrapper height is the inner Top (1cm) plus the part height, in inches. For
                // example, a 2in part gives about 0.39 + 2 = 2.39in.
                top += XmlReportSize.ParseOrDefault( part.Element( _ns + "Top" )?.Value ).Inches +
                       XmlReportSize.ParseOrDefault( partHeight ).Inches;

                // Each run of non-word characters becomes one underscore. "rectangle_Sales:
                // Totals_U" becomes "rectangle_Sales_Totals_U".
                string rectangleName = Regex.Replace( "rectangle_" + documentMapLabel.Value + "_" + this.ReportFriendlyUid, @"\W+", "_" );

                // The heading textbox shows MapLabel, the original section name, at 0.68cm high,
                // with the line at 0.7cm. The wrapper is half an inch wider than the part.
                XElement rectangle = new XElement(
                    _ns + "Rectangle",
                    new XAttribute( "Name", rectangleName ),
                    new XElement( _ns + "Style", new XElement( _ns + "Border", new XElement( _ns + "Style", "None" ) ) ),
                    new XElement( _ns + "ReportItems",
                                  XmlReportServerElementsBuilder.MakeTextbox(
                                      _ns,
                                      "textbox" + rectangleName,
                                      this.MapLabel,
                                      "0.01cm",
                                      "0cm",
                                      "0.68cm",
                                      "27cm",
                                      "1",
                                      "Segoe UI Semibold",
                                      "11pt",
                                      null ),
                                  XmlReportServerElementsBuilder.MakeLine(
                                      _ns,
                                      "line" + rectangleName,
                                      "0.7cm",
                                      "0cm",
                                      "0cm",
                                      "27cm",
                                      "2",
                                      "None" ) ),
                    new XElement( _ns + "Height", XmlReportSize.FromInch( top ).ToString() ),
                    new XElement( _ns + "Width", XmlReportSize.FromInch( partWidth + .5 ).ToString() ),
                    new XElement( _ns + "Left", "0cm" ) );

                // The part becomes a child of the wrapper, placed after the heading and line.
                rectangle.Element( _ns + "ReportItems" )?.Add( part );

                // Removes the first PageBreak inside the part whose BreakLocation is End, so the
                // wrapped content does not force its own trailing break.
                part
                    .Descendants( _ns + "PageBreak" )
                    .SelectMany( b => b.Elements( _ns + "BreakLocation" ) )
                    .FirstOrDefault( b => string.Equals( b.Value, "End", StringComparison.InvariantCulture ) )
                    ?.Parent?.Remove();

                part = rectangle;
            }

            // Top, ZIndex and Bookmark are removed and re-added, so each exists exactly once and
            // sits at the end of the element's children.
            part.Element( _ns + "Top" )?.Remove();
            part.Add( new XElement( _ns + "Top", "1in" ) );

            part.Element( _ns + "ZIndex" )?.Remove();
            part.Add( new XElement( _ns + "ZIndex", zIndex.ToString() ) );

            part.Element( _ns + "Bookmark" )?.Remove();
            part.Add( new XElement( _ns + "Bookmark", documentMapLabel.Value ) );

            // Every part except the last gets a fresh page break from MakePageBreak, replacing any
            // existing PageBreak.
            if ( !isLastPart )
            {
                part.Element( _ns + "PageBreak" )?.Remove();
                part.Add( XmlReportServerElementsBuilder.MakePageBreak( _ns ));
            }

            return part;
        }

        /// <summary>
        /// Builds a standalone header block containing the report name, a "Description" caption, a
        /// solid line and the description text. The caller supplies the size and position; nothing
        /// in _root is changed.
        /// </summary>
        public XElement GetTitleRectangle( string width, string height, string left, string top, int zIndex )
        {
            // Same naming scheme as the section wrapper, so the names stay unique per report.
            string rectangleName = Regex.Replace( "rectangleReportTitle_" + this.ReportFriendlyUid, @"\W+", "_" );

            return new XElement(
                _ns + "Rectangle",
                new XAttribute( "Name", rectangleName ),
                new XElement( _ns + "Style", new XElement( _ns + "Border", new XElement( _ns + "Style", "None" ) ) ),
                new XElement( _ns + "ReportItems",
                              XmlReportServerElementsBuilder.MakeTextbox(
                                  _ns,
                                  "textboxReportTitle" + rectangleName,
                                  this.ReportName,
                                  "0.01cm",
                                  left,
                                  "1.1cm",
                                  width,
                                  "201",
                                  "Segoe UI",
                                  "20pt",
                                  "#337caa" ),
                              XmlReportServerElementsBuilder.MakeTextbox(
                                  _ns,
                                  "textboxDescription" + rectangleName,
                                  "Description",
                                  "1.2cm",
                                  left,
                                  "0.68cm",
                                  width,
                                  "202",
                                  "Segoe UI Semibold",
                                  "11pt",
                                  null ),
                              XmlReportServerElementsBuilder.MakeLine(
                                  _ns,
                                  "line" + rectangleName,
                                  "1.9cm",
                                  left,
                                  "0cm",
                                  width,
                                  "203",
                                  "Solid" ),
                              XmlReportServerElementsBuilder.MakeTextbox(
                                  _ns,
                                  "textboxDescriptionValue" + rectangleName,
                                  this.ReportDescription,
                                  "2.0cm",
                                  left,
                                  "1.0cm",
                                  width,
                                  "204",
                                  "Segoe UI",
                                  "8pt",
                                  null ) ),
                new XElement( _ns + "Height", height ),
                new XElement( _ns + "Width", width ),
                new XElement( _ns + "Top", top ),
                new XElement( _ns + "Left", left ),
                new XElement( _ns + "Bookmark", this.ReportName ),
                new XElement( _ns + "ZIndex", zIndex.ToString() ) );
        }

        /// <summary>
        /// Scans the current Code text for "Function name(" declarations and returns distinct names
        /// in order of appearance. The result is empty when there is no Code element.
        /// </summary>
        private IEnumerable<string> GetReportFunctionNames()
        {
            List<string> result = new List<string>();
            XElement? code = _root.Element( _ns + "Code" );

            if ( code != null )
            {
                // Declarations of Sub are not matched, so only functions are renamed by the
                // callers.
                MatchCollection matches =
                    Regex.Matches( code.Value, "Function (\\w+)\\s*\\(", RegexOptions.IgnoreCase );

                foreach ( Match match in matches )
                    if ( match.Groups.Count > 1 && !result.Contains( match.Groups[1].Value ) )
                        result.Add( match.Groups[1].Value );
            }

            return result;
        }

        /// <summary>
        /// Suffixes a data set name where it appears as a data set reference in the serialized
        /// node, then returns a reparsed copy instead of editing node.
        /// </summary>
        private XElement ReplaceDataSetsElements( XElement node, string dataSetName, string uniqueDataSetPostfix )
        {
            var buff = node.ToString( SaveOptions.None );
            // The name is matched only after a comma and opening quote, after an opening
            // parenthesis and quote, or as the text of DataSetName or HideDuplicates
            // (case-insensitive). It must also be followed by a character other than a letter,
            // digit, underscore or colon. Sum(Fields!A.Value, "Sales") becomes "SalesU", but
            // "SalesTotal" is left alone.
            var rePattern = @"(?<dsname>((?<=\,\s*"")|(?<=<dataSetName>\s*)|(?<=<HideDuplicates>\s*)|(?<=[(]\s*""))" + dataSetName + @"(?=[^a-zA-Z0-9_:]))";
            var reReplacement = "${dsname}" + uniqueDataSetPostfix;
            var reOptions = RegexOptions.IgnoreCase | RegexOptions.Multiline;
            buff = Regex.Replace(buff, rePattern, reReplacement, reOptions);
            return XElement.Parse(buff);
        }

        /// <summary>
        /// Used with group names: suffixes them in expression strings and in element values that
        /// name them, and returns a new element.
        /// </summary>
        private XElement ReplaceFunctionElement( XElement node, string dataSetName, string uniquePostfix )
        {
            string buff = node.ToString( SaveOptions.None );

            // Same contexts as ReplaceDataSetsElements minus HideDuplicates, and case-sensitive
            // here. RowNumber("Issue") becomes RowNumber("IssueTablix1U").
            string rePattern = @"(?<dsname>((?<=\,\s*"")|(?<=<dataSetName>\s*)|(?<=[(]\s*""))" + dataSetName + @"(?=[^a-zA-Z0-9_:]))";
            string reReplacement = "${dsname}" + uniquePostfix;

            string tmp = Regex.Replace( buff, rePattern, reReplacement, RegexOptions.Multiline );

            // Second pass: the name enclosed in double quotes anywhere inside Value, Hidden or
            // HideDuplicates text. Names already suffixed by the first pass no longer end at a
            // quote and are not touched again.
            rePattern = @"(?<dsname>(?<=\" + "\"" + ")" + dataSetName + @"(?=\" + "\"" + @"))";
            reReplacement = "${dsname}" + uniquePostfix;
            // The XPath selects those elements with local-name() checks, so the default namespace
            // does not need a prefix.
            string xPath = "//*[(local-name() = 'Value' or local-name() = 'Hidden' or local-name() = 'HideDuplicates') and contains(., '" + dataSetName + "')]";

            node = XElement.Parse( tmp );
            List<XElement> mathesElements = node.XPathSelectElements( xPath, _namespaceManager ).ToList();

            foreach ( XElement el in mathesElements )
            {
                string replacedValue = Regex.Replace( el.Value, rePattern, reReplacement, RegexOptions.Multiline );
                el.Value = replacedValue;
            }

            // Values that consist of the group name alone get the postfix too, for example
            // HideDuplicates "Issue". Value elements are skipped here.
            foreach ( XElement el in mathesElements )
            {
                // Exclude value element to avoid 'HiddenFalseData' values
                if ( dataSetName.Equals( el.Value, StringComparison.Ordinal ) && !string.Equals( el.Name.LocalName, "Value", StringComparison.Ordinal ) )
                    el.SetValue( el.Value + uniquePostfix );
            }

            return node;
        }

        /// <summary>
        /// Names of ReportParameter children only, taken once at construction; empty when the
        /// section is absent.
        /// </summary>
        private List<string> GetParameterNamesInternal()
        {
            return _root.Element( _ns + "ReportParameters" )
                ?.Elements( _ns + "ReportParameter" )
                .SelectAttributeValues( "Name" )
                .ToList() ?? new List<string>();
        }

        private List<string> GetVariableNamesInternal()
        {
            return _root.Element( _ns + "Variables" )
                ?.Elements( _ns + "Variable" )
                .SelectAttributeValues( "Name" )
                .ToList() ?? new List<string>();
        }

        /// <summary>
        /// Takes the Name of every child of DataSets, whatever its element name.
        /// </summary>
        private List<string> GetDataSetNamesInternal()
        {
            return _root
                .Element( _ns + "DataSets" )
                ?.Elements()
                .SelectAttributeValues( "Name" )
                .ToList() ?? new List<string>();
        }

        /// <summary>
        /// Yields one rewritten copy per data set, lazily, so nothing happens until the caller
        /// enumerates. Each enumeration suffixes the Name of the matching element inside _root, so
        /// that rename persists.
        /// </summary>
        public IEnumerable<XElement> GetElementDataSets()
        {
            foreach ( string dataSetName in _dataSetNames )
            {
                XElement? dataSetElement = _root
                    ?.Element( _ns + "DataSets" )
                    ?.Elements().FirstOrDefaultByAttributeName( dataSetName, StringComparison.InvariantCulture );

                if ( dataSetElement == null )
                    continue;

                // The Name is suffixed before serializing, so the yielded copy carries the new
                // name too.
                dataSetElement.Attribute("Name")?.SetValue($"{dataSetElement.Attribute("Name")?.Value}{this.ReportFriendlyUid}");

                // Parameter, function and variable references in queries and fields are rewritten
                // the same way as in GetReportElement.
                var buff1 = dataSetElement.ToString( SaveOptions.None );
                foreach ( string parameterName in _parameterNames )
                {
                    var rePattern = "Parameters!(?<pname>" + parameterName + ")\\.Value";
                    var reReplacement = "Parameters!${pname}" + this.ReportFriendlyUid + ".Value";
                    buff1 = Regex.Replace( buff1, rePattern, reReplacement, RegexOptions.IgnoreCase );
                }

                foreach ( string reportFunctionName in this.GetReportFunctionNames() )
                {
                    var rePattern = "Code\\.(?<fname>" + reportFunctionName + ")\\s*\\(";
                    var reReplacement = "Code.${fname}" + this.ReportFriendlyUid + "(";
                    buff1 = Regex.Replace( buff1, rePattern, reReplacement, RegexOptions.IgnoreCase );
                }

                foreach ( string reportVariablesName in this.GetReportVariablesNames() )
                {
                    var rePattern = "Code\\.(?<fname>" + reportVariablesName + ")\\s*\\(";
                    var reReplacement = "Code.var_${fname}" + this.ReportFriendlyUid + "(";
                    buff1 = Regex.Replace( buff1, rePattern, reReplacement, RegexOptions.IgnoreCase );
                }


                dataSetElement = XElement.Parse( buff1 );


                // The yielded element is a reparsed copy and not the node in _root.
                yield return dataSetElement;
            }
        }

        /// <summary>
        /// Lists names from "private X as" or "public X as" declarations in Code, including an
        /// optional var_ prefix and trailing (). Group 1 holds the private form and group 4 the
        /// public form. Duplicates are kept.
        /// </summary>
        private IEnumerable<string> GetReportVariablesNames()
        {
            List<string> result = new List<string>();
            XElement? code = _root?.Element( _ns + "Code" );

            if ( code != null )
            {
                // Because the current Code text is read, a call after GetReportCode also sees the
                // var_-prefixed names it produced.
                MatchCollection matches =
                    Regex.Matches( code.Value, @"private ((var_)?\w+)(\(\))?\s+as\s*|public ((var_)?\w+)(\(\))?\s+as\s*", RegexOptions.IgnoreCase );

                foreach ( Match match in matches )
                    if ( match.Groups.Count > 1 )
                        result.Add( match.Groups[1].Success ? match.Groups[1].Value : match.Groups[4].Value );
            }

            return result;
        }

        /// <summary>
        /// A null argument sorts before this instance; otherwise ordering is an ordinal comparison
        /// of section names.
        /// </summary>
        public int CompareTo( XmlReportElement? comparePart ) =>
            comparePart == null ? 1 : string.Compare( _sectionName, comparePart._sectionName, StringComparison.Ordinal );

        /// <summary>
        /// String.Equals here is ordinal and case-sensitive, consistent with CompareTo and
        /// GetHashCode.
        /// </summary>
        public bool Equals( XmlReportElement? other ) => other != null && _sectionName.Equals( other._sectionName );

        public override bool Equals( object? obj )
        {
            XmlReportElement? other = obj as XmlReportElement;

            if ( other == null )
                return false;

            return this.Equals( other );
        }

        /// <summary>
        /// Hashes the same field used by Equals, so equal instances share a hash code.
        /// </summary>
        public override int GetHashCode() => _sectionName.GetHashCode();

        /// <summary>
        /// ReportFriendlyUid is recomputed here, so the text reflects the current report name and
        /// uid.
        /// </summary>
        public override string ToString() => "Report: " + this.ReportFriendlyUid + " Name: " + _sectionName;
    }
}
