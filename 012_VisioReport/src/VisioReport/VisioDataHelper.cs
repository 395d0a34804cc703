/*
 * Describes report objects, their connectors, custom properties, hyperlinks and caption highlights
 * as serializable info classes, and turns each of these into a Visio shape. VisioObject takes a
 * dropped Shape and a VisioObjInfo. It names and captions the shape, then writes up to 100 custom
 * properties and the sorted action-menu links, batching the cell writes through FormulaSet. It can
 * also group the shape with a callout, and later ungroup it and reattach its recorded connectors.
 * The connection strategy classes choose which cell of a shape a connector attaches to.
 * VisioBlockInfo builds its objects on a temporary page in Generate, and Drop then copies them
 * onto a target page and deletes the temporary one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Visio;
using DataSets;

namespace VisioReport
{
    [Serializable]
    public class VisioConnectorInfo
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Type { get; set; }

        public VisioConnectorInfo()
        {
        }

        public VisioConnectorInfo(string from, string to, string type)
        {
            From = from;
            To = to;
            Type = type;
        }

        /// <summary>
        /// Concatenates the two endpoints. When they match ignoring case, the result is From + To;
        /// otherwise the order is reversed to To + From, so From "A" and To "B" give "BA".
        /// </summary>
        public string Key => (string.Equals(From, To, StringComparison.OrdinalIgnoreCase)
            ? From + To
            : To + From);

        /// <summary>
        /// Returns 2 only for the exact string "NonPropagateConnector" and 1 for every other value,
        /// including null.
        /// </summary>
        public static int GetPatternByConnectorType(string type)
        {
            if (type == "NonPropagateConnector")
                return 2;
            return 1;
        }

        /// <summary>
        /// Maps a connector type string to a Visio color by exact, case-sensitive match. Several
        /// types share a color, and any unmatched string ends as visBlack.
        /// </summary>
        public static VisDefaultColors GetColorByConnectorType(string type)
        {
            switch (type)
            {
//GENERAL
                case "HostSystemHostVirtualSwitchWithOutPhysicalNic":
                    return VisDefaultColors.visGray;
                case "HostVirtualSwitchNetwork":
                    return VisDefaultColors.visDarkGreen;
                case "HostSystemNetwork":
                    return VisDefaultColors.visDarkGreen;
                case "HostSystemNetworkDisconnected":
                    return VisDefaultColors.visDarkBlue;
                case "NetworkVirtualMachine":
                    return VisDefaultColors.visPurple;
                case "NetworkDisconnectedVirtualMachineNoNetwork":
                    return VisDefaultColors.visDarkCyan;
                case "HostSystemPhysicalNic":
                    return VisDefaultColors.visDarkCyan;
                case "PhysicalNicHostVirtualSwitch":
                    return VisDefaultColors.visGray;
                case "NetworkServiceConsole":
                    return VisDefaultColors.visDarkGreen;
                case "NetworkVMKernel":
                    return VisDefaultColors.visGray;
                case "HostSystemStorage":
                    return VisDefaultColors.visDarkYellow;
                case "HostSystemSharedStorage":
                    return VisDefaultColors.visPurple;
                case "StorageVirtualMachine":
                    return VisDefaultColors.visDarkCyan;
                case "SharedStorageVirtualMachine":
                    return VisDefaultColors.visGray;
                case "VirtualAppVirtualMachine":
                case "ResourcePoolVirtualMachine":
                    return VisDefaultColors.visDarkGreen;
                case "ResourcePoolResourcePool":
                case "ResourcePoolVirtualApp":
                case "VirtualAppResourcePool":
                case "VirtualAppVirtualApp":
                    return VisDefaultColors.visDarkBlue;
                case "FolderDatacenter":
                    return VisDefaultColors.visDarkYellow;
                case "FolderClusterComputeResource":
                    return VisDefaultColors.visPurple;
                case "ClusterComputeResourceResourcePool":
                    return VisDefaultColors.visDarkCyan;
                case "ComputeResourceResourcePool":
                    return VisDefaultColors.visGray;
                case "FolderFolder":
                    return VisDefaultColors.visDarkGreen;
                case "HostSystemVirtualMachine":
                case "ClusterComputeResourceVirtualMachine":
                    return VisDefaultColors.visDarkGreen;
                case "ClusterComputeResourceHostSystem":
                    return VisDefaultColors.visGray40;
                case "HostSystemVMotion":
                    return VisDefaultColors.visDarkYellow;
                case "ActivePathConnector":
                    return VisDefaultColors.visGray50;
                case "DeadPathConnector":
                    return VisDefaultColors.visBlack;
                case "Connector":
                    return VisDefaultColors.visBlack;
                case "ClusterComputeResourceVMotionConfig":
                    return VisDefaultColors.visDarkBlue;
                case "VMotionConfigSharedStorage":
                    return VisDefaultColors.visGreen;
                case "VMotionConfigHostSystem":
                    return VisDefaultColors.visDarkYellow;
                case "StorageVirtualDisk":
                    return VisDefaultColors.visGray50;
                case "StorageLostSpace":
                    return VisDefaultColors.visGray50;
                case "DatacenterStorage":
                    return VisDefaultColors.visDarkYellow;
                case "HostSystmeConfig":
                    return VisDefaultColors.visGray50;
                case "HostSystemInvalidConfig":
                    return VisDefaultColors.visGray50;
                case "ConfigNetwork":
                    return VisDefaultColors.visGray50;
                case "InvalidConfigHostSystem":
                    return VisDefaultColors.visGray50;
                case "BlockConnector":
                    return VisDefaultColors.visCyan;

                // Types that match no literal are compared with two VIObjectType member names
                // joined together. Enum ToString yields the member name, so VirtualMachine
                // followed by HostSystem is tested as "VirtualMachineHostSystem".
                default:
                    if (type == VIObjectType.DistributedVirtualSwitch.ToString() + VIObjectType.DistributedVirtualPortgroup.ToString())
                        return VisDefaultColors.visDarkGreen;
                    if (type == VIObjectType.HostSystem.ToString() + VIObjectType.DistributedVirtualSwitch.ToString())
                        return VisDefaultColors.visGray40;
                    if (type == VIObjectType.VirtualMachine.ToString() + VIObjectType.HostSystem.ToString())
                        return VisDefaultColors.visPurple;
                    if (type == VIObjectType.VirtualMachine.ToString() + VIObjectType.VirtualMachine.ToString())
                        return VisDefaultColors.visDarkGreen;
                    if (type == VIObjectType.DistributedVirtualSwitch.ToString() + VIObjectType.VirtualDisk.ToString())
                        return VisDefaultColors.visDarkYellow;
                    if (type == VIObjectType.HostSystem.ToString() + VIObjectType.VirtualDisk.ToString())
                        return VisDefaultColors.visDarkYellow;
                    if (type == VIObjectType.VirtualDisk.ToString() + VIObjectType.SharedVirtualMachine.ToString())
                        return VisDefaultColors.visDarkYellow;
                    if (type == VIObjectType.VirtualDisk.ToString() + VIObjectType.NotVirtualMachine.ToString())
                        return VisDefaultColors.visDarkYellow;
                    if (type == VIObjectType.NotVirtualMachine.ToString() + VIObjectType.NotVirtualDisk.ToString())
                        return VisDefaultColors.visGray50;
                    if (type == VIObjectType.SharedVirtualMachine.ToString() + VIObjectType.NotVirtualDisk.ToString())
                        return VisDefaultColors.visGray50;
                    if (type == VIObjectType.SharedVirtualMachine.ToString() + VIObjectType.NotVirtualMachine.ToString())
                        return VisDefaultColors.visDarkYellow;

                    // Null and every other unknown type end here.
                    return VisDefaultColors.visBlack;
            }
        }

    }

    [Serializable]
    public class VisObjProperty
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string PropertyValue { get; set; }
        public bool ShowInCallout { get; set; }

        public VisObjProperty()
        {
           
        }
    }

    [Serializable]
    public class TextHighlight
    {
        public int CharBegin { set; get; }
        public int CharEnd { set; get; }
        public VisDefaultColors HighlightColor { set; get; }
        /// <summary>
        /// Neither constructor sets this, so it keeps the enum's default unless internal code
        /// assigns it. The VisioObject constructor writes it as the character style of the span.
        /// </summary>
        internal VisTextStyle HighlightTextStyle { get; set; }

        public TextHighlight()
        {
            
        }

        public TextHighlight(int charBegin, int charEnd, VisDefaultColors highlightColor)
        {
            CharBegin = charBegin;
            CharEnd = charEnd;
            HighlightColor = highlightColor;
        }
    }

    [Serializable]
    public class VisioObjInfo
    {

        public string Key { get; set; }
        public string Type { get; set; }

        public string Caption { get; set; }
        public Space CustomSize { get; set; }
        public List<VisObjHyperLink> Links { get; set; }

        public List<VisObjProperty> Properties { get; set; }
        public List<TextHighlight> CaptionHighlights { get; set; }

        /// <summary>
        /// Key and Type start empty and the three lists start empty, so the VisioObject constructor
        /// can enumerate them without null checks. Caption and CustomSize stay null.
        /// </summary>
        public VisioObjInfo()
        {
           Key = String.Empty;
           Type = String.Empty;
           Links = new List<VisObjHyperLink>();
           Properties = new List<VisObjProperty>();
           CaptionHighlights = new List<TextHighlight>();
        }

        public VisioObjInfo(string type, string key)
        {
            Type = type;
            Key = key;
            Links = new List<VisObjHyperLink>();
            Properties = new List<VisObjProperty>();
            CaptionHighlights = new List<TextHighlight>();
        }

        /// <summary>
        /// The action string comes from VisioUtils.FormatHyperLink, and SetLinkToFormulaSet later
        /// writes it to the action cell as it is.
        /// </summary>
        public void AddHyperLinkToDocument(string caption, string documentFileName)
        {
            VisObjHyperLink link = new VisObjHyperLink() { LinkCaption = caption, ActionString = VisioUtils.FormatHyperLink(documentFileName) };
            Links.Add(link);
        }
    }

    [Serializable]
    public class VisObjHyperLink : IComparable<VisObjHyperLink>
    {
        public string LinkCaption { get; set; }
        public string ActionString { get; set; }

        public int CompareTo(VisObjHyperLink other)
        {
            return LinkCaption.CompareTo(other.LinkCaption);
        }
    }

    /// <summary>
    /// Wraps a Visio shape built from a VisioObjInfo. _shape points to the plain object shape, or
    /// to its callout group between GroupWithCallout and UngroupCallout.
    /// </summary>
    public class VisioObject
    {
        public enum ConnectorDirection
        {
            from,
            to
        }

        /// <summary>
        /// A connector glued to this object, with the end it uses, recorded so UngroupCallout can
        /// reattach it after the group shape disappears.
        /// </summary>
        public class VisioConnector
        {
            public Shape Shape { get; }
            public ConnectorDirection Direction { get; }
            public VisioConnector(Shape connShape, ConnectorDirection direction)
            {
                Shape = connShape;
                Direction = direction;
            }
        }
        /// <summary>
        /// Filled by AddConnector and read only by UngroupCallout among the members shown.
        /// </summary>
        private List<VisioConnector> _connectors = new List<VisioConnector>();
        private const string LinksTagName = "Links";

        public List<VisioConnector> Connectors
        {
            get => _connectors;
            set => _connectors = value;
        }
        public void AddConnector(Shape connShape, ConnectorDirection connDirection)
        {
            _connectors.Add(new VisioConnector(connShape, connDirection));
        }

        private Shape _shape;
        private VisObjProperty[] _properties;

        /// <summary>
        /// Strategy for where connectors attach, vertical (bottom to top) unless replaced through
        /// ConnectionPoints.
        /// </summary>
        protected VisioObjectConnection m_ConnectionPoints = new VerticalConnection();

        public class ShapeCalloutGroup
        {
            public CalloutEl Callout { set; get; }
            public Shape GroupShape { set; get; }
            public Shape ObjectShape { set; get; }
        }

        /// <summary>
        /// Builds a quoted Visio formula string literal by doubling each embedded quote, so ab"c
        /// becomes "ab""c".
        /// </summary>
        private static string FormatValue(string value)
        {
            var sb = new System.Text.StringBuilder("\"");
            foreach (var c in value)
            {
                if (c == '\"')
                    sb.Append("\"\"");
                else
                    sb.Append(c);
            }
            sb.Append('\"');
            return sb.ToString();
        }

        private ShapeCalloutGroup m_ShapeCalloutGroup;

        protected VisioObject(Shape shape)
        {
            _shape = shape;

        }

        /// <summary>
        /// The order of steps is name, text, highlights, properties, links and then size.
        /// Highlights must follow the text because they index into it.
        /// </summary>
        public VisioObject(Shape shape, VisioObjInfo obj_info)
            :this(shape)
        {
            if (obj_info.Caption != null)
            {
                // These characters are replaced with '_' only in the name. For example, a caption
                // of a"b gives the NameU a_b, while Text keeps the original caption.
                char[] specialChars = { '\r', '\n', '\\', '\"', '\t' };
                string shapeName = obj_info.Caption;
                foreach (char ch in specialChars)
                    shapeName = shapeName.Replace(ch, '_');

                try
                {
                    _shape.NameU = shapeName;
                }
                catch (Exception e)
                {
                    // The exception carries a small VBA macro that repeats the failed assignment,
                    // for reproducing the error by hand.
                    var confirmationInfo = $"Sub ConfirmSetNameU()\n\tActivePage.Shapes(\"{shape.NameU}\").NameU = \"{shapeName}\"\nEnd Sub";
                    string mes = $"Failed to set string: {shapeName} as NameU of shape for object: {obj_info.Key} ({obj_info.Type})";
                    throw new InitVisioObjectException(shape, obj_info, mes, e, confirmationInfo);
                }

                try
                {
                    _shape.Text = obj_info.Caption;
                }
                catch (Exception e)
                {
                    var confirmationInfo = $"Sub ConfirmSetText()\n\tActivePage.Shapes(\"{shape.NameU}\").Caption = \"{shapeName}\"\nEnd Sub";
                    string mes = $"Failed to set string: {obj_info.Caption} as Text of shape for object: {obj_info.Key} ({obj_info.Type})";
                    throw new InitVisioObjectException(shape, obj_info, mes, e, confirmationInfo);
                }
                // Each highlight reuses the shape's Characters object, narrows it to
                // CharBegin..CharEnd, and then sets the color and style of that range.
                foreach (var highlight in obj_info.CaptionHighlights)
                {
                    var characters = _shape.Characters;
                    characters.Begin = highlight.CharBegin;
                    characters.End = highlight.CharEnd;
                    characters.CharProps[(short)VisCellIndices.visCharacterColor] = (short)highlight.HighlightColor;
                    characters.CharProps[(short)VisCellIndices.visCharacterStyle] = (short)highlight.HighlightTextStyle;
                }
            }
            else
                m_ConnectionPoints = new VerticalConnection();

            var propertyList = obj_info.Properties;
            // At most the first 100 properties are written, which also keeps the row count well
            // inside the short passed to AddRows.
            if (propertyList.Count > 100)
                propertyList = propertyList.GetRange(0, 100);
            SetProperties(propertyList);

            //sort visio links
            obj_info.Links.Sort();
            // Links are sorted by caption first, so the action menu lists them in that order.
            SetLinks(obj_info.Links);

            if (obj_info.CustomSize != null)
                VisioUtils.SetShapeSize(_shape, obj_info.CustomSize);
        }


        /// <summary>
        /// Wraps the single link in an array and uses the same path as SetLinksToShape.
        /// </summary>
        public static void SetLinkToShape(Shape shape, VisObjHyperLink link)
        {
            SetLinksToShape(shape, new[] {link});
        }

        /// <summary>
        /// Adds a smart tag named Links that is always shown, then one action row per link. All
        /// link cells are written in one batched SetFormulas call. An empty list returns early, so
        /// the shape gets no smart tag either.
        /// </summary>
        public static void SetLinksToShape(Shape shape, IList<VisObjHyperLink> linkList)
        {
            if (linkList.Count == 0)
                return;

            //add visio link meta information
            short tagRow = shape.AddRow((short) VisSectionIndices.visSectionSmartTag, (short) VisRowIndices.visRowFirst, 0);
            shape.get_CellsSRC((short) VisSectionIndices.visSectionSmartTag, tagRow, (short) VisCellIndices.visSmartTagDisplayMode).ResultIU = Convert.ToDouble(VisCellVals.visSmartTagDispModeAlways);
            shape.get_CellsSRC((short) VisSectionIndices.visSectionSmartTag, tagRow, (short) VisCellIndices.visSmartTagName).FormulaU = FormatValue(LinksTagName);

            //add links to corresponding objects
            shape.AddRows((short) VisSectionIndices.visSectionAction, (short) VisRowIndices.visRowFirst, 0, (short) linkList.Count);

            FormulaSet formulaSet = new FormulaSet();

            // The loop index i is the action row number, matching the rows just added from the
            // first row on.
            for (short i = 0; i < linkList.Count; i++)
                SetLinkToFormulaSet(linkList[i], i, formulaSet);

            formulaSet.SetFormulasTo(shape, (short) VisGetSetArgs.visSetUniversalSyntax);
        }

        private void SetLinks(IList<VisObjHyperLink> linkList)
        {
            SetLinksToShape(_shape, linkList);
        }

        /// <summary>
        /// True when propName occurs at position 0 of propLabel, that is, when the label starts
        /// with the name. An empty propName matches any label.
        /// </summary>
        private bool IsProperty(string propLabel, string propName)
        {
           return propLabel.IndexOf(propName, 0) == 0; 
        }

        /// <summary>
        /// Fills one action row: the menu text from the caption, the action formula used as it is,
        /// and a tag name of Links that ties the row to the smart tag added in SetLinksToShape.
        /// </summary>
        private static void SetLinkToFormulaSet(VisObjHyperLink link, short row, FormulaSet formulaSet)
        {
            var actionStringF = link.ActionString;
            var linkCaptionF = VisioUtils.StringToFormula(link.LinkCaption);

            formulaSet.AddFormula(VisSectionIndices.visSectionAction, row, VisCellIndices.visActionMenu, linkCaptionF);
            formulaSet.AddFormula(VisSectionIndices.visSectionAction, row, VisCellIndices.visActionAction, actionStringF);
            var descriptionF = VisioUtils.StringToFormula(LinksTagName);
            formulaSet.AddFormula(VisSectionIndices.visSectionAction, row, VisCellIndices.visActionTagName, descriptionF);
        }

        /// <summary>
        /// A null or empty value writes nothing, leaving its row blank. The label is written only
        /// when the value is present and the label is not the empty string.
        /// </summary>
        private void SetStringProperty(VisObjProperty prop, short row, FormulaSet formulaSet)
        {
            if (string.IsNullOrEmpty(prop.PropertyValue))
                return;

            var propertyValueF = VisioUtils.StringToFormula(prop.PropertyValue); 
            formulaSet.AddFormula(VisSectionIndices.visSectionProp, row, VisCellIndices.visCustPropsValue, propertyValueF);

            if (prop.Label != string.Empty)
            {
                var labelF = VisioUtils.StringToFormula(prop.Label);
                formulaSet.AddFormula(VisSectionIndices.visSectionProp, row, VisCellIndices.visCustPropsLabel, labelF);
            }
        }

        // Ungroup object and shift callouts
        
        public void GroupWithCallout(CalloutEl callout, Page page)
        {
            Selection sel = page.CreateSelection(VisSelectionTypes.visSelTypeEmpty, VisSelectMode.visSelModeSkipSuper);
            m_ShapeCalloutGroup = new ShapeCalloutGroup();
            // Callout
            m_ShapeCalloutGroup.Callout = callout;
            sel.Select(callout.Shape, (Int16)VisSelectArgs.visSelect);
            // Object
            m_ShapeCalloutGroup.ObjectShape = _shape;
            sel.Select(_shape, (Int16)VisSelectArgs.visSelect);
            // Group
            m_ShapeCalloutGroup.GroupShape = sel.Group();
            _shape = m_ShapeCalloutGroup.GroupShape;
        }

        /// <summary>
        /// Acts only when NeedCallout is true and returns null otherwise. It needs a prior
        /// GroupWithCallout call; without one it throws InvalidOperationException.
        /// </summary>
        public CalloutEl UngroupCallout()
        {
            if (NeedCallout)
            {
                _shape.Ungroup();
                if (m_ShapeCalloutGroup == null)
                    throw new InvalidOperationException("m_ShapeCalloutGroup == null");
                // The original object shape becomes _shape again before the connectors are
                // reattached, since the group shape no longer exists.
                _shape = m_ShapeCalloutGroup.ObjectShape;
                // Each recorded connector is glued to the object's center cell at the end given by
                // its Direction, then sent to the back so it is drawn behind the shapes.
                foreach (var conn in _connectors)
                {
                    if (conn.Direction == ConnectorDirection.from)
                        VisioUtils.ConnectConnectorFrom(conn.Shape, VisioUtils.CenterCell(_shape));
                    else
                        VisioUtils.ConnectConnectorTo(conn.Shape, VisioUtils.CenterCell(_shape));

                    conn.Shape.SendToBack();
                }

                return m_ShapeCalloutGroup.Callout;
            }

            return null;
            
        }

        /// <summary>
        /// Passes the current shape and the stored properties to the callout. _properties is null
        /// when the object had no properties.
        /// </summary>
        public void SetCallout(CalloutEl callout)
        {
            callout.SetElement(_shape, _properties);
        }

        /// <summary>
        /// Adds one property row per entry, fills them through a single batched write, and keeps a
        /// copy for NeedCallout and SetCallout. A null or empty list returns false and leaves
        /// _properties null.
        /// </summary>
        private bool SetProperties(List<VisObjProperty> props)
        {
            if ( (props == null) || (props.Count == 0) )
            return false;

            _shape.AddRows((short) VisSectionIndices.visSectionProp, (short) VisRowIndices.visRowFirst, 0, (short) props.Count);
  
            FormulaSet formulaSet = new FormulaSet();
            // rowCounter advances for every property, even one skipped for an empty value, so row
            // n always belongs to the nth property.
            short rowCounter = 0;
            foreach (var prop in props)
            {
                SetStringProperty(prop, rowCounter, formulaSet);
                rowCounter++;
            }
            formulaSet.SetFormulasTo(_shape, (short) VisGetSetArgs.visSetUniversalSyntax);
            _properties = props.ToArray();
            return true;
        }

        public Cell GetCellSRC(VisSectionIndices section, VisRowIndices row, VisCellIndices cell)
        {
            return _shape.get_CellsSRC((short) section, (short) row, (short) cell);
        }

        public static Cell GetCellSRC(Shape shape, VisSectionIndices section, VisRowIndices row, VisCellIndices cell)
        {
            return shape.get_CellsSRC((short)section, (short)row, (short)cell);
        }

        public Shape Shape => _shape;

        public string Caption => _shape.Text;

        /// <summary>
        /// True when at least one stored property has ShowInCallout set. It is false when no
        /// properties were written.
        /// </summary>
        public bool NeedCallout
        {

            get
            {
                if (_properties == null)
                    return false;

                foreach (var prop in _properties)
                {
                    if (prop.ShowInCallout)
                        return true;
                }

                return false;
            }
        }

        public VisioObjectConnection ConnectionPoints
        {
            get => m_ConnectionPoints;
            set => m_ConnectionPoints = value;
        }

        /// <summary>
        /// Both points are resolved against the current _shape, so they refer to the group shape
        /// while a callout group exists.
        /// </summary>
        public Cell PointFrom => m_ConnectionPoints.PointFrom(_shape);

        public Cell PointTo => m_ConnectionPoints.PointTo(_shape);

        /// <summary>
        /// Raised when naming or captioning a shape fails. The confirmation macro is passed to the
        /// base class along with the inner exception and the message.
        /// </summary>
        public class InitVisioObjectException : RepeatableVisioException
        {
            public Shape Shape { set; get; }
            public VisioObjInfo ObjInfo { set; get; }

            public InitVisioObjectException(Shape shape, VisioObjInfo objInfo, string message, Exception innerException, string confirmationCode)
                : base(confirmationCode, innerException, message)
            {
                Shape = shape;
                ObjInfo = objInfo;
            }

            /// <summary>
            /// Builds diagnostic text from the shape and object info. Any exception while reading
            /// them, for example a NullReferenceException from a shape with no Master, is returned
            /// as text instead of being raised.
            /// </summary>
            public override string SpecialInfo
            {
                get
                {
                    try
                    {
                        var sb = new System.Text.StringBuilder();
                        sb.AppendLine("m_Shape.NameU: " + Shape.NameU);
                        sb.AppendLine("m_Shape.Master.NameU: " + Shape.Master.NameU);
                        sb.AppendLine("m_Shape.NameID" + Shape.NameID);
                        sb.AppendLine("m_ObjInfo.Key" + ObjInfo.Key);
                        sb.AppendLine("m_ObjInfo.Caption" + ObjInfo.Caption);
                        sb.AppendLine("m_ObjInfo.Type" + ObjInfo.Type);
                        return sb.ToString();
                    }
                    catch( Exception e )
                    {
                        return e.ToString();
                    }
                }
            }

            /// <summary>
            /// Returns only the shape names. If reading one throws, the entries added so far are
            /// kept together with an Exception entry.
            /// </summary>
            public override IDictionary Data
            {
                get
                {
                    var dictionary = new Dictionary<string, string>();
                    try
                    {
                        dictionary.Add("m_Shape.NameU: ", Shape.NameU);
                        dictionary.Add("m_Shape.Master.NameU: ", Shape.Master.NameU);
                        dictionary.Add("m_Shape.NameID", Shape.NameID);
                    }
                    catch (Exception e)
                    {
                        dictionary.Add("Exception", e.ToString());
                    }

                    return dictionary;
                }
            }
        }
    }

    /// <summary>
    /// Strategy that picks the cell a connector starts from and the cell it ends at on a given
    /// shape.
    /// </summary>
    public abstract class VisioObjectConnection
    {
        public abstract Cell PointFrom(Shape shape);

        public abstract Cell PointTo(Shape shape);
    }

    /// <summary>
    /// Both ends attach at the shape's center.
    /// </summary>
    public class CenterConnection : VisioObjectConnection
    {
        public override Cell PointFrom(Shape shape)
        {
            return VisioUtils.CenterCell(shape);
        }

        public override Cell PointTo(Shape shape)
        {
            return VisioUtils.CenterCell(shape);
        }
    }

    /// <summary>
    /// Connectors leave from the right side and arrive on the left side.
    /// </summary>
    public class HorizontalConnection : VisioObjectConnection
    {
        public override Cell PointFrom(Shape shape)
        {
            return VisioUtils.RightCell(shape);
        }

        public override Cell PointTo(Shape shape)
        {
            return VisioUtils.LeftCell(shape);
        }
    }

    /// <summary>
    /// Connectors leave from the bottom and arrive at the top.
    /// </summary>
    public class VerticalConnection : VisioObjectConnection
    {
        public override Cell PointFrom(Shape shape)
        {
            return VisioUtils.BottomCell(shape);
        }

        public override Cell PointTo(Shape shape)
        {
            return VisioUtils.TopCell(shape);
        }
    }

    /// <summary>
    /// Connectors leave from the right side and arrive at the top.
    /// </summary>
    public class CompactTreeConnection : VisioObjectConnection
    {
        public override Cell PointFrom(Shape shape)
        {
            return VisioUtils.RightCell(shape);
        }

        public override Cell PointTo(Shape shape)
        {
            return VisioUtils.TopCell(shape);
        }
    }

    /// <summary>
    /// Collects cell writes so that a shape gets them in one SetFormulas call. Each AddFormula
    /// appends a section, row and cell triple to _srcStream and one formula to _formulas, so the
    /// kth formula belongs to the kth triple.
    /// </summary>
    public class FormulaSet
    {
        readonly List<short> _srcStream = new List<short>();
        readonly System.Collections.ArrayList _formulas = new System.Collections.ArrayList();

        public void AddFormula(VisSectionIndices section, short row, VisCellIndices cell, string formula)
        {
            _srcStream.Add((short)section);
            _srcStream.Add(row);
            _srcStream.Add((short)cell);
            _formulas.Add(formula);
        }

        /// <summary>
        /// Passes both arrays to Shape.SetFormulas with the given flags. The lists are never
        /// cleared, so a second call writes every collected formula again.
        /// </summary>
        public void SetFormulasTo(Shape shape, short flags)
        {
            Array arr = _srcStream.ToArray();
            Array fup = _formulas.ToArray();
            shape.SetFormulas(ref arr, ref fup, flags);
        }
    }

    [Serializable]
    public class VisioBlockInfo
    {
        public event ProgressEventHandler Progress;
        public delegate void ProgressEventHandler(int progress);
        public string Key { get; set; }
        /// <summary>
        /// Share of the progress range given to dropping shapes. Arrangement takes up the rest, up
        /// to the final 100.
        /// </summary>
        public const int DroppingPercent = 90;

        public VisioObjectsController VisObjCtrl
        {
            get => _visioObjectsController;
            set => _visioObjectsController = value;
        }

        private VisioObjectsController _visioObjectsController = new VisioObjectsController();
        private Page _bufferPage;
        
        public VisioBlockInfo()
        {
        }

        /// <summary>
        /// A null key throws ArgumentNullException. Items are handed to the controller in the order
        /// given.
        /// </summary>
        public VisioBlockInfo(string key, IEnumerable<VisioObjInfo> items = null)
        {
            Key = key ?? throw new ArgumentNullException(nameof(key));

            if (items != null)
            {
                foreach (var visioObjInfo in items)
                {
                    _visioObjectsController.AddVisioObjectInfo(visioObjInfo);
                }
            }
        }

        /// <summary>
        /// Creates the temporary page, drops all objects on it while forwarding progress, arranges
        /// them into a square and returns a Rectangle object info with the block's key and the
        /// resulting size. Drop needs this page, so Generate must run first.
        /// </summary>
        public VisioObjInfo Generate(Document document)
        {
            _bufferPage = document.Pages.Add();
            _visioObjectsController.Progress += ObjectControllerProgress;
            
            _visioObjectsController.DropShapes(_bufferPage);

            _visioObjectsController.Progress -= ObjectControllerProgress;
            // The size returned by the arrangement becomes the size of the block's rectangle shape
            // on the target page.
            var customSize = ShapesArranger.ArrangeShapesAsSquare(_visioObjectsController.VisioObjects.Values);
            var obj = new VisioObjInfo("Rectangle", Key) { CustomSize = customSize };
            Progress?.Invoke(100);
            return obj;
        }

        private void ObjectControllerProgress(int progress)
        {
            // Scales the controller's progress with integer arithmetic, so 50 becomes 45 and 99
            // becomes 89, leaving 90 to 100 for arrangement.
            Progress?.Invoke((progress*DroppingPercent)/100);
        }

        /// <summary>
        /// Copies the shapes from the buffer page to the block's pin position on the target page,
        /// then deletes the buffer page. Drop errors are passed on to the caller, and the buffer
        /// page is then kept.
        /// </summary>
        public void Drop(Page page, Shape blockShape)
        {
            // Selects every object shape of the block on the temporary page, so they move to the
            // target page as one selection.
            Selection selection = _bufferPage.CreateSelection(VisSelectionTypes.visSelTypeEmpty, VisSelectMode.visSelModeSkipSuper);
            foreach (var obj in _visioObjectsController.VisioObjects.Values)
                selection.Select(obj.Shape, (Int16)VisSelectArgs.visSelect);
            
            // The selection is placed at the pin position of blockShape, the shape made from the
            // info that Generate returned.
            var x = VisioUtils.GetShapePinX(blockShape);
            var y = VisioUtils.GetShapePinY(blockShape);
            page.Drop(selection, x, y);
            
            selection.DeselectAll();
            _bufferPage.Delete(1);
            // The buffer page is gone; Generate must be called again before another Drop.
            _bufferPage = null;
        }

        /// <summary>
        /// Objects added after Generate are not on the temporary page and are not copied by Drop
        /// until Generate runs again.
        /// </summary>
        public void AddVisioObjectInfo(VisioObjInfo visObjInfo)
        {
            _visioObjectsController.AddVisioObjectInfo(visObjInfo);
        }
    }
}
