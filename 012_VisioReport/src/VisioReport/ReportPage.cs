/*
 * Collects descriptions of Visio objects, blocks, groups and connectors for one report page,
 * persists them as XML through IXmlSerializable, and later draws them onto a Visio page. Generate
 * runs a fixed sequence: blocks are generated and registered, shapes are dropped, callouts are
 * prepared, groups are built, connectors are glued, the page is laid out, post-layout connectors
 * are glued, and border, legend, home link, blocks and banners are placed. Most steps share the
 * controller's VisioObjects dictionary keyed by string, which groups, connectors and blocks
 * resolve their keys against, so shapes must be dropped before anything looks them up. ReadXml and
 * WriteXml must keep the same element order. ShapeIdentity wraps a numeric shape ID returned when
 * connectors are dropped in bulk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using ReportWriters;
using ReportWriters.Properties;
using Cyleno.Common;
using Microsoft.Office.Interop.Visio;

namespace VisioReport
{
    /// <summary>
    /// Holds the page model filled through the Add methods, then turned into shapes by Generate.
    /// </summary>
    [Serializable]
    public class ReportPage : IXmlSerializable
    {
        /// <summary>
        /// Handed to VisioLayout in Layout; ReadXml replaces the whole instance, so LayoutStyle
        /// then reads the deserialized Style.
        /// </summary>
        public LayoutConfig LayoutConfig { get; set; } = new LayoutConfig();

        /// <summary>
        /// Blocks keyed by block key; CreateBlocks registers each block's generated object info,
        /// and DropBlocks later expects a VisioObjects entry under the same block key.
        /// </summary>
        private XmlSerializableDictionary<string, VisioBlockInfo> _visioObjBlocks = new XmlSerializableDictionary<string, VisioBlockInfo>();
        /// <summary>
        /// Owns the object descriptions and, after DropShapes, the VisioObjects dictionary that
        /// CreateGroups also adds group shapes to.
        /// </summary>
        private VisioObjectsController _visioObjectController = new VisioObjectsController();
        /// <summary>
        /// Connectors glued before Layout runs.
        /// </summary>
        private XmlSerializableDictionary<string, VisioConnectorInfo> _visioConnectors = new XmlSerializableDictionary<string, VisioConnectorInfo>();
        /// <summary>
        /// Connectors glued only after Layout and the callout manager's after-layout step.
        /// </summary>
        private XmlSerializableDictionary<string, VisioConnectorInfo> _visioConnectorsAfterLayout = new XmlSerializableDictionary<string, VisioConnectorInfo>();
        /// <summary>
        /// Groups keyed by group key; AddVisioGroup keeps the first group added for a key.
        /// </summary>
        private XmlSerializableDictionary<string, VisioGroupInfo> _visioGroups = new XmlSerializableDictionary<string, VisioGroupInfo>();

        /// <summary>
        /// When empty, Generate copies the page's NameU into it; otherwise Generate renames the
        /// page to it.
        /// </summary>
        public string Name { get; set; }
        public string PageTitle { get; set; }
        /// <summary>
        /// When non-empty, a shape carrying this hyperlink is dropped near the top-right corner of
        /// the page.
        /// </summary>
        public string LinkToHome { get; set; }

        /// <summary>
        /// Reads and writes through LayoutConfig, so it is persisted only as part of that object.
        /// </summary>
        public string LayoutStyle
        {
            get
            {
                return LayoutConfig.Style;
            }
            set
            {
                LayoutConfig.Style = value;
            }
        }


        /// <summary>
        /// Имя файла легенды.
        /// </summary>
        public string LegendFileName { get; set; }

        /// <summary>
        /// Путь до файла легенды.
        /// </summary>
        private string LegendFileFullPath
        {
            get
            {
                // Null makes DropLegend skip the import.
                if (string.IsNullOrEmpty(LegendFileName))
                    return null;
                // For a name "a.vsdx" this gives AddinFolder, then "Legends", then "a.vsdx",
                // joined with the platform's path separator.
                return System.IO.Path.Combine(VisioCommon.AddinFolder, LegendFolder, LegendFileName);
            }
        }

        /// <summary>
        /// Количество шагов в генерации страницы. Используется для отображения прогресса в Status-bar.
        /// </summary>
        /// <value>The step count.</value>
        public static int StepCount => 8;

        private const string LegendFolder = "Legends";

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to create the instance before calling
        /// ReadXml.
        /// </summary>
        public ReportPage()
        {
        }

        public ReportPage(string pageName, string legendFileName = null)
        {
            Name = pageName;
            LegendFileName = legendFileName;
        }

        /// <summary>
        /// Returning null is allowed for IXmlSerializable and means no schema is supplied.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// The outer serializer positions the reader on this page's wrapper element; every child is
        /// read in the exact order WriteXml writes it, because each Deserialize call consumes the
        /// next element.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            var _wasEmpty = reader.IsEmptyElement;
            // Moves past the wrapper start tag onto the first child element.
            reader.Read();

            // An empty wrapper has no children and no end tag, so ReadEndElement must not run and
            // the fields keep their constructor defaults.
            if (_wasEmpty)
                return;

            //reading info structure
            var layoutConfigSerializer = new XmlSerializer(typeof(LayoutConfig));
            // LayoutConfig must come first; reordering any of these reads without changing
            // WriteXml in step would feed elements to the wrong serializer.
            LayoutConfig = (LayoutConfig)layoutConfigSerializer.Deserialize(reader);
            var visObjInfoSerializer = new XmlSerializer(typeof(VisioObjectsController));
            _visioObjectController = (VisioObjectsController)visObjInfoSerializer.Deserialize(reader);

            var visioConnSerializer = new XmlSerializer(typeof(XmlSerializableDictionary<string, VisioConnectorInfo>));
            _visioConnectors = (XmlSerializableDictionary<string, VisioConnectorInfo>)visioConnSerializer.Deserialize(reader);
            // The same serializer reads two consecutive dictionaries: the first becomes the
            // before-layout set and the second the after-layout set, mirroring WriteXml.
            _visioConnectorsAfterLayout = (XmlSerializableDictionary<string, VisioConnectorInfo>)visioConnSerializer.Deserialize(reader);

            var visioGroupSerializer = new XmlSerializer(typeof(XmlSerializableDictionary<string, VisioGroupInfo>));
            _visioGroups = (XmlSerializableDictionary<string, VisioGroupInfo>)visioGroupSerializer.Deserialize(reader);

            var visioBlocksSerializer = new XmlSerializer(typeof(XmlSerializableDictionary<string, VisioBlockInfo>));
            _visioObjBlocks = (XmlSerializableDictionary<string, VisioBlockInfo>)visioBlocksSerializer.Deserialize(reader);

            var stringSerializer = new XmlSerializer(typeof(string));
            // Name, LegendFileName and LinkToHome follow as three consecutive string elements.
            Name = (string)stringSerializer.Deserialize(reader);
            LegendFileName = (string)stringSerializer.Deserialize(reader);
            LinkToHome = (string)stringSerializer.Deserialize(reader);

            // Consumes the wrapper end tag so the caller's reader continues after this page.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes only the child elements; the wrapper element is written by the outer serializer.
        /// The order here defines the order ReadXml expects.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            var layoutConfigSerializer = new XmlSerializer(typeof(LayoutConfig));
            layoutConfigSerializer.Serialize(writer, LayoutConfig);
            var visObjInfoSerializer = new XmlSerializer(typeof(VisioObjectsController));
            visObjInfoSerializer.Serialize(writer, _visioObjectController);
            var visioConnSerializer = new XmlSerializer(typeof(XmlSerializableDictionary<string, VisioConnectorInfo>));
            visioConnSerializer.Serialize(writer, _visioConnectors);
            visioConnSerializer.Serialize(writer, _visioConnectorsAfterLayout);
            var visioGroupSerializer = new XmlSerializer(typeof(XmlSerializableDictionary<string, VisioGroupInfo>));
            visioGroupSerializer.Serialize(writer, _visioGroups);
            var visioBlocksSerializer = new XmlSerializer(typeof(XmlSerializableDictionary<string, VisioBlockInfo>));
            visioBlocksSerializer.Serialize(writer, _visioObjBlocks);
            var stringSerializer = new XmlSerializer(typeof(string));
            // Each string becomes its own element, in the order Name, LegendFileName, LinkToHome.
            stringSerializer.Serialize(writer, Name);
            stringSerializer.Serialize(writer, LegendFileName);
            stringSerializer.Serialize(writer, LinkToHome);
        }

        /// <summary>
        /// Looks up by both key and type through the controller.
        /// </summary>
        public VisioObjInfo GetObjInfo(string key, string type)
        {
            return _visioObjectController.GetObjInfo(key, type);
        }

        public bool IsContainsObjInfo(string key, string type)
        {
            return _visioObjectController.IsContainsObjInfo(key, type);
        }

        #region Generate() methods

        /// <summary>
        /// Appends the page name, sends the text to both the log and the user notification log, and
        /// returns it. For msg "Layout" on page "Servers" the text is "Layout (Servers page)".
        /// </summary>
        private static string NotifyForPage(Page page, string msg)
        {
            var fullMsg = msg + " (" + page.NameU + " page)";
            Log.Message(fullMsg);
            Shared.Instance.UserNotificator.AddLog(fullMsg);
            return fullMsg;

        }

        /// <summary>
        /// For each block the handler is attached, Generate runs against the page's document, the
        /// handler is detached, and the resulting object info joins the controller so DropShapes
        /// places it. Progress maps each block's 0 to 100 onto its share of the total: with 4
        /// blocks step is 25, so block index 2 reporting 40 shows 25*2 + 40*25/100 = 60.
        /// </summary>
        private void CreateBlocks(Page page)
        {
            var currentBlock = 0;
            NotifyForPage(page, Resources.CreateBlocks);
            foreach (var info in _visioObjBlocks.Values)
            {
                // The lambda captures currentBlock, which is incremented only after the handler is
                // detached, so it sees the index of the block being generated.
                VisioBlockInfo.ProgressEventHandler onProgress = (int progress) =>
                {
                    // With no blocks the loop body never runs, so Count is never zero here.
                    var step = 100.0/_visioObjBlocks.Count;
                    Shared.Instance.UserNotificator.SetProgress((int)(step * currentBlock + progress * step / 100.0));
                };
                info.Progress += onProgress;
                var visInfo = info.Generate(page.Document);
                // Detaching keeps later Progress raises on this block from reaching a handler
                // built for this pass.
                info.Progress -= onProgress;
                AddVisioObjectInfo(visInfo);
                currentBlock++;

            }
            // Forces the bar to 100 even if the last block reported less.
            Shared.Instance.UserNotificator.SetProgress(100);
        }

        /// <summary>
        /// The controller's Progress drives the status bar only while shapes are being dropped;
        /// afterwards VisioObjects holds the shapes every later step looks up.
        /// </summary>
        private void DropShapes(Page page)
        {
            NotifyForPage(page, Resources.DropShapes);
            _visioObjectController.Progress += Shared.Instance.UserNotificator.SetProgress;
            _visioObjectController.DropShapes(page);
            _visioObjectController.Progress -= Shared.Instance.UserNotificator.SetProgress;
        }

        /// <summary>
        /// Returns objects in SubObjectsKeys order; keys with no VisioObjects entry are logged and
        /// skipped, so the result may be shorter than the key list or empty.
        /// </summary>
        private IList<VisioObject> GetVisioObjectsForGroupInfo(VisioGroupInfo groupInfo)
        {
            var result = new List<VisioObject>();
            foreach (var itemKey in groupInfo.SubObjectsKeys)
            {
                VisioObject item;
                if (!_visioObjectController.VisioObjects.TryGetValue(itemKey, out item))
                {
                    //В процессе создания блоков часть фигур может быть удалена.
                    Log.FormatError("Can not get Visio object from dictionary for group. Object Key = '{0}'; Group Key = '{1}';", itemKey, groupInfo.Key);
                }
                else
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Соединяет коннектор connShape с объектами  from и to в режиме: from.Center - to.Left
        /// </summary>
        private static void ConnectConnectorFromCenterToLeft(Shape connShape, Shape from, Shape to)
        {
            VisioUtils.ConnectConnectorFrom(connShape, VisioUtils.CenterCell(from));
            VisioUtils.ConnectConnectorTo(connShape, VisioUtils.LeftCell(to));
            // Sending the connector to the back keeps the line beneath the shapes it joins.
            connShape.SendToBack();
        }

        /// <summary>
        /// Соединяет коннектор connShape с объектами  from и to в режиме: from.Left - to.Left
        /// </summary>
        private static void ConnectConnectorFromLeftToLeft(Shape connShape, Shape from, Shape to)
        {
            VisioUtils.ConnectConnectorFrom(connShape, VisioUtils.LeftCell(from));
            VisioUtils.ConnectConnectorTo(connShape, VisioUtils.LeftCell(to));
            connShape.SendToBack();
        }

        /// <summary>
        /// Соединяет коннектор connShape с объектами  from и to в режиме: from.Right - to.Left
        /// </summary>
        private static void ConnectConnectorHorizontal(Shape connShape, Shape from, Shape to)
        {
            VisioUtils.ConnectConnectorFrom(connShape, VisioUtils.RightCell(from));
            VisioUtils.ConnectConnectorTo(connShape, VisioUtils.LeftCell(to));
            connShape.SendToBack();
        }

        /// <summary>
        /// For each group, a builder chosen by GroupType creates group shapes that are registered
        /// in VisioObjects, and the members are then linked row by row in ConnectShapesInGroup.
        /// LineSquare groups also get a Config shape under the group key, with one connector from
        /// it to each sub-group and one from each sub-group to its first member.
        /// </summary>
        private void CreateGroups(Page page)
        {
            NotifyForPage(page, Resources.GroupShapes);
            int rate = 0;
            var i = 0;
            foreach (var groupInfo in _visioGroups.Values)
            {
                // Called before i is incremented, so progress lags by one group.
                rate = IncrementRate(_visioGroups.Values.Count, i, rate);
                if (groupInfo.Type == VisioGroupInfo.GroupType.LineSquare)
                {
                    // The Config shape is registered under the group key itself, so that key
                    // cannot already name another object in VisioObjects.
                    var configShape = page.Drop(Stencils.CylenoStencil.GetVisioMasterByObjectType("Config"), 0, 0);
                    _visioObjectController.VisioObjects.Add(groupInfo.Key,
                        new VisioObject(configShape, new VisioObjInfo("Config", groupInfo.Key)));
                    var groups = new SquareGroupsByLineBuilder(page).CreateGroups(groupInfo.Key, GetVisioObjectsForGroupInfo(groupInfo));

                    // Two connectors per sub-group: indices 0 to Count-1 link Config to
                    // sub-groups, indices Count to 2*Count-1 link each sub-group to its first
                    // member.
                    ShapeIdentity[] connectors = DropManyConnectors(page, groups.Count * 2);

                    // Runs groups.Count times; with 3 sub-groups, j = 0..2 uses connectors 0..2
                    // and 3..5.
                    for (int j = 0; j < connectors.Length / 2; j++)
                    {
                        VisioGroupObject grObj = groups[j];
                        Shape conShape = ShapeIdUtils.GetShapeById(page, connectors[j]);
                        // Each sub-group is keyed by group key plus its shape ID, so group key "G"
                        // and ID 42 give "G42".
                        _visioObjectController.VisioObjects.Add(groupInfo.Key + grObj.Shape.ID, grObj);
                        ConnectConnectorFromCenterToLeft(conShape, configShape, grObj.Shape);

                        // The same color value 19 is written for every link made inside groups.
                        this.SetConnectorColor(conShape, 19);
                        conShape = ShapeIdUtils.GetShapeById(page, connectors[j + groups.Count]);
                        // Requires every sub-group returned by the builder to have at least one
                        // sub-object.
                        ConnectConnectorFromLeftToLeft(conShape, grObj.Shape, grObj.SubObjects[0].Shape);
                        SetConnectorColor(conShape, 19);
                    }
                }
                else
                {
                    // Only the first returned group is registered, under the group key; if the
                    // builder returns none, nothing is registered for this group.
                    var groups = new SquareGroupsBuilder(page).CreateGroups(groupInfo.Key, GetVisioObjectsForGroupInfo(groupInfo));
                    if (groups.Count != 0)
                        _visioObjectController.VisioObjects.Add(groupInfo.Key, groups[0]);
                }
                // Runs for both group kinds, after the group shapes exist.
                ConnectShapesInGroup(page, groupInfo);
                i++;
            }
        }

        /// <summary>
        /// Splits the member keys into rows of sWidth = ceil(sqrt(n)) and links neighbours in each
        /// row right side to left side, with no links between rows. The rows number sHeight =
        /// round(sqrt(n)), so n - sHeight connectors are pre-dropped: for n = 10, sqrt is about
        /// 3.16, rows are 4, 4, 2 and links are 3 + 3 + 1 = 7 = 10 - 3. With n = 0 nothing is
        /// dropped and the loop never runs.
        /// </summary>
        private void ConnectShapesInGroup(Page page, VisioGroupInfo groupInfo)
        {
            var keys = groupInfo.SubObjectsKeys;
            double qrtRootNum = Math.Sqrt(Convert.ToDouble(keys.Count));
            var sHeight = (int)Math.Round(qrtRootNum);
            var sWidth = (int)Math.Ceiling(qrtRootNum);

            // Connectors are consumed front to back, one per horizontal link.
            Queue<ShapeIdentity> dropedConnectorsIDs = new Queue<ShapeIdentity>(DropManyConnectors(page, keys.Count - sHeight));
            var keysEnum = groupInfo.SubObjectsKeys.GetEnumerator();
            var objEnumeratorStatus = keysEnum.MoveNext();
            int rateIdx;

            // Each outer pass builds one row; the loop ends when the key enumerator is exhausted.
            for (rateIdx = 0; objEnumeratorStatus; rateIdx++)
            {
                // Resetting prevShape per row stops the last member of one row from being linked
                // to the first member of the next.
                Shape prevShape = null;
                for (int j = 0; j < sWidth && objEnumeratorStatus; j++)
                {
                    var objKey = keysEnum.Current;
                    try
                    {
                        VisioObject item = _visioObjectController.VisioObjects[objKey];
                        if (prevShape != null)
                        {

                            // Running out of pre-dropped connectors raises
                            // InvalidOperationException, which the handler below logs and
                            // rethrows.
                            if (dropedConnectorsIDs.Count == 0)
                                throw new InvalidOperationException("Cannot get next connectors key.");
                            var connId = dropedConnectorsIDs.Dequeue();
                            //connectors from elements in one line
                            var connShape = ShapeIdUtils.GetShapeById(page, connId);
                            ConnectConnectorHorizontal(connShape, prevShape, item.Shape);

                            this.SetConnectorColor(connShape, 19);
                        }
                        // Only a member whose lookup succeeded becomes the previous shape; if a
                        // lookup fails, the next link starts from the last member that succeeded.
                        prevShape = item.Shape;
                    }
                    catch (InvalidOperationException ex)
                    {
                        Log.Exception(ex, "objKey = " + objKey + "; group_info.Key = " + groupInfo.Key);
                        throw;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is logged and the member skipped, so generation
                        // continues.
                        Log.Exception(ex, "objKey = " + objKey + "; group_info.Key = " + groupInfo.Key);
                    }
                    objEnumeratorStatus = keysEnum.MoveNext();
                }
            }

            // The enumerator is driven by hand rather than by foreach, so it is disposed
            // explicitly.
            keysEnum.Dispose();
        }

        /// <summary>
        /// Reports only when the integer percentage i*100/count has moved at least one point past
        /// rate, and then reports the old rate before storing the new one. With count 8: i=1 gives
        /// 12, reports 0 and stores 12; i=2 gives 25, reports 12 and stores 25. Callers invoke it
        /// only inside loops over count items, so count is at least 1.
        /// </summary>
        public static int IncrementRate(int count, int i, int rate)
        {
            if (rate + 1 <= i * 100 / count)
            {
                Shared.Instance.UserNotificator.SetProgress(rate);
                rate = i * 100 / count;
            }
            return rate;
        }

        /// <summary>
        /// Drops one connector per before-layout connector info, logging a warning and returning an
        /// empty array when there are none.
        /// </summary>
        private ShapeIdentity[] DropManyConnectors(Page page)
        {
            if (_visioConnectors.Count == 0)
            {
                Cyleno.Common.Log.Warning("m_VisioConnectors.Count == 0");
                return Array.Empty<ShapeIdentity>();
            }
            return DropManyConnectors(page, _visioConnectors.Count);
        }

        /// <summary>
        /// Builds an array whose first element is the connector master followed by
        /// countOfConnectors-1 nulls, so a count of 3 gives master, null, null, and drops them in
        /// one call at the origin. Callers index the returned IDs as one per requested connector.
        /// </summary>
        private ShapeIdentity[] DropManyConnectors(Page page, int countOfConnectors)
        {
            // Zero returns early without touching the stencil; ConnectShapesInGroup can ask for
            // zero when every row holds a single member.
            if (countOfConnectors == 0)
                return Array.Empty<ShapeIdentity>();
            var connectorMaster = Stencils.CylenoStencil.GetConnector();
            var list = new System.Collections.ArrayList() { connectorMaster };
            if (countOfConnectors > 1)
                list.AddRange(new object[countOfConnectors - 1]);
            ShapeIdentity[] connectorsID = ShapeIdUtils.DropManyShapesToZeroPoint(list.ToArray(), page);
            return connectorsID;
        }

        /// <summary>
        /// Copies the infos into an array so the i-th info is paired with the i-th dropped
        /// connector ID. Starting rate at 20 means nothing is reported until the loop passes 21
        /// percent.
        /// </summary>
        private void InitConnectors(Page page, ShapeIdentity[] connectors)
        {
            var vc = new VisioConnectorInfo[_visioConnectors.Count];
            _visioConnectors.Values.CopyTo(vc, 0);
            int rate = 20;
            for (int i = 0; i < _visioConnectors.Count; i++)
            {
                rate = IncrementRate(_visioConnectors.Count, i, rate);
                var connInfo = vc[i];
                Shape connectorShape = ShapeIdUtils.GetShapeById(page, connectors[i]);
                // A connector whose ends cannot be resolved has already been deleted, so styling
                // is skipped.
                if (ConnectConnector(connInfo, connectorShape))
                {
                    SetConnectorColor(connectorShape, (int)VisioConnectorInfo.GetColorByConnectorType(connInfo.Type));
                    SetConnectorStyle(connectorShape, VisioConnectorInfo.GetPatternByConnectorType(connInfo.Type));
                }
            }
        }

        #region Коннекторы и счетчик №1
        /// <summary>
        /// The integer is written as a formula string into the line color cell of the shape.
        /// </summary>
        private void SetConnectorColor(Shape connector, int color)
        {
            connector.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowLine, (short)VisCellIndices.visLineColor].FormulaU = color.ToString();
        }

        /// <summary>
        /// Writes the pattern number into the line pattern cell the same way as the color.
        /// </summary>
        private void SetConnectorStyle(Shape connector, int pattern)
        {
            connector.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowLine, (short)VisCellIndices.visLinePattern].FormulaU = pattern.ToString();
        }
        #endregion

        /// <summary>
        /// Resolves the From and To keys in VisioObjects; if either is missing it logs both keys
        /// and the type, deletes the connector and returns false. Otherwise it glues both ends and
        /// records the connector on both objects with its direction.
        /// </summary>
        private bool ConnectConnector(VisioConnectorInfo conn, Shape connectorShape)
        {
            VisioObject visObjFrom;
            if (!_visioObjectController.VisioObjects.TryGetValue(conn.From, out visObjFrom))
            {
                Cyleno.Common.Log.Error("Can not find connectors 'from' object.",
                    $"From: {conn.From}\r\nTo: {conn.To}\r\nType: {conn.Type}");
                // Without deletion the unglued connector would stay where it was dropped at the
                // origin.
                connectorShape.Delete();
                return false;
            }
            VisioObject visObjTo;
            if (!_visioObjectController.VisioObjects.TryGetValue(conn.To, out visObjTo))
            {
                Cyleno.Common.Log.Error("Can not find connectors 'to' object.",
                    $"From: {conn.From}\r\nTo: {conn.To}\r\nType: {conn.Type}");
                connectorShape.Delete();
                return false;
            }

            ConnectConnector(connectorShape, visObjFrom, visObjTo);

            visObjFrom.AddConnector(connectorShape, VisioObject.ConnectorDirection.from);
            visObjTo.AddConnector(connectorShape, VisioObject.ConnectorDirection.to);

            return true;
        }

        /// <summary>
        /// Glues the begin point to the source object's PointFrom and the end point to the target's
        /// PointTo, then sends the line behind the shapes.
        /// </summary>
        public static void ConnectConnector(Shape connectorShape, VisioObject visObjFrom, VisioObject visObjTo)
        {
            VisioUtils.ConnectConnectorFrom(connectorShape, visObjFrom.PointFrom);
            VisioUtils.ConnectConnectorTo(connectorShape, visObjTo.PointTo);
            connectorShape.SendToBack();
        }

        private void DropAndConnectConnectors(Page page)
        {
            NotifyForPage(page, Resources.ConnectObjects);
            // The number of connectors dropped equals the before-layout connector count, which
            // InitConnectors relies on when indexing.
            ShapeIdentity[] connectors = DropManyConnectors(page);
            InitConnectors(page, connectors);
        }

        /// <summary>
        /// Same pairing as InitConnectors but for the after-layout set and without progress
        /// reporting; it runs after layout has positioned the shapes.
        /// </summary>
        private void DropAndConnectConnectorsAfterLayout(Page page)
        {
            ShapeIdentity[] connectors = DropManyConnectors(page, _visioConnectorsAfterLayout.Count);
            var i = 0;
            foreach (var connInfo in _visioConnectorsAfterLayout.Values)
            {
                // i pairs each info with the dropped ID at the same position in enumeration order.
                Shape connectorShape = ShapeIdUtils.GetShapeById(page, connectors[i++]);
                if (ConnectConnector(connInfo, connectorShape))
                {
                    SetConnectorColor(connectorShape, (int)VisioConnectorInfo.GetColorByConnectorType(connInfo.Type));
                    SetConnectorStyle(connectorShape, VisioConnectorInfo.GetPatternByConnectorType(connInfo.Type));
                }
            }
        }

        /// <summary>
        /// Runs the layout with this page's LayoutConfig, then fits the page to the drawing and
        /// centers the drawing, so later page-size reads see the fitted page.
        /// </summary>
        private void Layout(Page page)
        {
            NotifyForPage(page, Resources.Layout);
            var layout = new VisioLayout { Config = LayoutConfig };
            layout.Layout(page);
            layout.FitPage(page);
            layout.CenterDrawing(page);
        }

        /// <summary>
        /// Depth first, checking sub-shapes before the shape itself, and returns the first shape
        /// that has a Prop.CaptionField cell, or null if none does. Passing 0 as the second
        /// argument lets the check accept an inherited cell as well as a local one.
        /// </summary>
        private static Shape FindTxtShape(Shape shape)
        {
            if (shape.Shapes != null)
            {
                foreach (Shape shape1 in shape.Shapes)
                {
                    Shape txtShape = FindTxtShape(shape1);
                    if (txtShape != null)
                        return txtShape;
                }
            }

            if (Convert.ToBoolean(shape.get_CellExistsU("Prop.CaptionField", Convert.ToInt16(false))))
                return shape;

            return null;
        }

        /// <summary>
        /// Drops the border at the origin with the title as its text; if a caption shape is found,
        /// a new line and collectedFromOnDate are appended to its text, with character size 12 and
        /// style 0 set through the same Characters object. Without a caption shape only the title
        /// is shown.
        /// </summary>
        public static Shape DropVisioBorder(Page page, string title, string collectedFromOnDate)
        {
            var masterBorder = Stencils.CylenoStencil.Border;
            Shape drawing = page.Drop(masterBorder, 0, 0);
            drawing.Text = title;
            Shape txtShape = FindTxtShape(drawing);
            if (txtShape == null)
                return drawing;
            Characters characters = txtShape.Characters;
            int charCount = characters.CharCount;
            // Collapsing Begin and End to the character count makes the Text assignment insert at
            // the end instead of replacing; a 9-character title gives Begin = End = 9.
            characters.Begin = charCount;
            characters.End = charCount;
            characters.Text = Environment.NewLine + collectedFromOnDate;
            characters.set_CharProps((short)VisCellIndices.visCharacterSize, 12);
            characters.set_CharProps((short)VisCellIndices.visCharacterStyle, 0);
            return drawing;
        }

        /// <summary>
        /// Requires at least one object description, otherwise it throws. The order is significant:
        /// shapes must exist before groups and connectors resolve keys, and decorations are placed
        /// after layout so their positions use the fitted page size.
        /// </summary>
        public void Generate(Page page)
        {
            if (_visioObjectController.IsEmpty())
                throw new InvalidOperationException("There is no one object in m_VisioObjInfoByTypes dictionary. Page name: " + page.NameU);
            // Keeps Name and the page name equal, taking whichever side is set.
            if (string.IsNullOrEmpty(Name))
                Name = page.NameU;
            else
                page.NameU = Name;

            CreateBlocks(page);
            DropShapes(page);
            // Built after DropShapes, so the object collection it receives already holds dropped
            // shapes.
            ICalloutManager grMan = new CalManCGrWithObj(page, _visioObjectController.VisioObjects.Values);

            // The callout manager's before-layout step runs before groups and connectors are
            // added; its after-layout step runs between Layout and the post-layout connectors.
            grMan.ActionBeforeLayout();
            CreateGroups(page);
            DropAndConnectConnectors(page);
            Layout(page);
            grMan.ActionAfterLayout();
            DropAndConnectConnectorsAfterLayout(page);

            // Border, legend, home link, blocks and banners come after layout.
            DropBorder(page);
            DropLegend(page);
            DropLinkToHome(page);
            DropBlocks(page);
            DropClassifiedBanners(page, Shared.Instance.ReportsConfig.BannersConfig);
        }

        /// <summary>
        /// Each block is placed relative to the shape registered under its own key, so every block
        /// key must have a VisioObjects entry by now.
        /// </summary>
        private void DropBlocks(Page page)
        {
            NotifyForPage(page, Resources.PlaceBlocks);
            int rate = 0;
            var i = 0;
            foreach (var block in _visioObjBlocks.Values)
            {
                var shape = _visioObjectController.VisioObjects[block.Key].Shape;
                block.Drop(page, shape);
                rate = IncrementRate(_visioObjBlocks.Count, i, rate);
                i++;
            }
        }

        /// <summary>
        /// The border title is the reports caption, a colon and the page name.
        /// </summary>
        private static void DropBorder(Page page)
        {
            NotifyForPage(page, Resources.DropBorder);
            DropVisioBorder(page, Shared.Instance.ReportsConfig.ReportsCaption + ": " + page.NameU, Shared.Instance.ReportsConfig.CollectedFromOnDate);
            Cyleno.Common.Log.Message("Border dropped.");
        }

        /// <summary>
        /// Passes false, so the ShowVMs setting is not consulted for this page.
        /// </summary>
        private void DropLegend(Page page)
        {
            NotifyForPage(page, Resources.DropLegend);
            DropLegend(page, false);
            Cyleno.Common.Log.Message("Legend dropped.");
        }

        /// <summary>
        /// Skips the import when checkShowVMs is true and ShowVMs is off, or when no legend file
        /// name is set. The imported legend's pin is set so that, with a centered pin, its
        /// lower-left corner sits 20 mm from each edge: a 60 by 40 mm legend gets pin (50, 40).
        /// </summary>
        private void DropLegend(Page page, bool checkShowVMs)
        {
            if (checkShowVMs && !Shared.Instance.ReportsConfig.ShowVMs)
            {
                Cyleno.Common.Log.Message("Legend was not dropped. ShowVMs: false");
                return;
            }
            var fileName = LegendFileFullPath;
            if (string.IsNullOrEmpty(fileName))
            {
                Cyleno.Common.Log.Message("Legend file was not set");
                return;
            }
            Cyleno.Common.Log.Message("Importing legend. Legend file name: " + fileName);
            var legendShape = page.Import(fileName);
            var legendHeight = VisioUtils.GetShapeHeightMm(legendShape);
            var legendWidth = VisioUtils.GetShapeWidthMm(legendShape);
            var pinX = 20 + legendWidth / 2;
            var pinY = 20 + legendHeight / 2;

            Cyleno.Common.Log.FormatMessage("Imported. Setting position x: {0}, y {1}.", pinX, pinY);
            VisioUtils.SetShapePinXYmm(legendShape, pinX, pinY);
            Cyleno.Common.Log.Message("Ok");

        }

        /// <summary>
        /// Reads the page height cell and converts its result to millimetres.
        /// </summary>
        public static double GetPageHeightMm(Page page)
        {
            return VisioLayout.GetPageHeightCell(page).get_Result(VisUnitCodes.visMillimeters);
        }

        /// <summary>
        /// Same as the height, for the page width cell.
        /// </summary>
        public static double GetPageWidthMm(Page page)
        {
            return VisioLayout.GetPageWidthCell(page).get_Result(VisUnitCodes.visMillimeters);
        }

        /// <summary>
        /// Nothing is dropped when LinkToHome is null or empty.
        /// </summary>
        private void DropLinkToHome(Page page)
        {
            if (string.IsNullOrEmpty(LinkToHome))
                return;

            DropLinkToHome(page, LinkToHome, "Go to Home");
        }

        /// <summary>
        /// Drops the shape at the origin, measures it, then moves its pin to page size minus shape
        /// size. On a 297 by 210 mm page with a 30 by 20 mm shape the pin lands at (267, 190).
        /// </summary>
        private static void DropLinkToHome(Page page, string linkAddr, string caption)
        {
            var pageHeight = GetPageHeightMm(page);
            var pageWidth = GetPageWidthMm(page);

            var inf = page.Drop(Stencils.CylenoStencil.VirtualInfrastructure, 0.0, 0.0);

            var height = VisioUtils.GetShapeHeightMm(inf);
            var width = VisioUtils.GetShapeWidthMm(inf);

            VisioUtils.SetShapePinXYmm(inf, pageWidth - width, pageHeight - height);

            // The address is formatted by VisioUtils before becoming the shape's hyperlink action.
            var link = new VisObjHyperLink {ActionString = VisioUtils.FormatHyperLink(linkAddr), LinkCaption = caption};

            VisioObject.SetLinkToShape(inf, link);
        }
        #endregion Generate() methods

        /// <summary>
        /// Clears objects and both connector sets; blocks and groups are kept.
        /// </summary>
        public void ClearAllShapes()
        {
            _visioObjectController.Clear();
            _visioConnectorsAfterLayout.Clear();
            _visioConnectors.Clear();
        }

        /// <summary>
        /// Creates the block on first use, with null as its second constructor argument, and
        /// appends the info to it; a null key throws.
        /// </summary>
        public void AddVisioObjectInfo(string blockKey, VisioObjInfo visObjInfo)
        {
            if (blockKey == null)
                throw new ArgumentNullException(nameof(blockKey));
            VisioBlockInfo blockInfo;
            if (!_visioObjBlocks.TryGetValue(blockKey, out blockInfo))
            {
                blockInfo = new VisioBlockInfo(blockKey, null);
                _visioObjBlocks.Add(blockKey, blockInfo);
            }
            blockInfo.AddVisioObjectInfo(visObjInfo);
        }

        /// <summary>
        /// Adds the info straight to the controller rather than to a block.
        /// </summary>
        public void AddVisioObjectInfo(VisioObjInfo visObjInfo)
        {
            _visioObjectController.AddVisioObjectInfo(visObjInfo);
        }

        /// <summary>
        /// The flag picks the before-layout or after-layout set; a duplicate Key is logged and
        /// ignored, so the first connector added for a key wins.
        /// </summary>
        public void AddVisioConnector(VisioConnectorInfo connectorInfo, bool insertAfterLayout)
        {
            var connectors = insertAfterLayout ? _visioConnectorsAfterLayout : _visioConnectors;
            if (connectors.ContainsKey(connectorInfo.Key))
            {
                Cyleno.Common.Log.Error("Duplicated connector.",
                    $"From: {connectorInfo.From} To: {connectorInfo.To} Type: {connectorInfo.Type}");
                return;
            }
            connectors.Add(connectorInfo.Key, connectorInfo);
        }

        /// <summary>
        /// A duplicate group key is logged and ignored, keeping the first group.
        /// </summary>
        public void AddVisioGroup(VisioGroupInfo visGroupInfo)
        {
            if (_visioGroups.ContainsKey(visGroupInfo.Key))
            {
                Cyleno.Common.Log.Error("Duplicated group (" + visGroupInfo.Key + ").");
                return;
            }
            _visioGroups.Add(visGroupInfo.Key, visGroupInfo);
        }

        /// <summary>
        /// Draws two full-width strips 0.25 internal units high, one along the bottom and one along
        /// the top, with white text on the configured color. Nothing is drawn when the page is null
        /// or the banner is disabled.
        /// </summary>
        private void DropClassifiedBanners(Page page, VisioBannersConfig bannersConfig)
        {
            if (page == null || !bannersConfig.EnabledSensitiveContentBanner)
                return;

            System.Drawing.Color white = System.Drawing.Color.White;
            // White becomes "RGB(255,255,255)" for the text color formula.
            string fontColor = $"RGB({white.R},{white.G},{white.B})";

            // Get the RGB values from the hex color
            System.Drawing.Color configColor = ColorTranslator.FromHtml(bannersConfig.SensitiveContentBannerColor);
            // An HTML color such as "#FF0000" becomes "RGB(255,0,0)".
            string bannerColor = $"RGB({configColor.R},{configColor.G},{configColor.B})";

            string fontFamily = "FONT(\"Segoe UI Semibold\")";

            // Find the size of the page
            var pageWidth = Convert.ToDouble(page.PageSheet.CellsU["PageWidth"].ResultIU);
            var pageHeight = Convert.ToDouble(page.PageSheet.CellsU["PageHeight"].ResultIU);

            // Bottom strip from (0, 0) to (pageWidth, 0.25).
            DropBanner(page, 0, 0, pageWidth, 0.25, bannerColor, fontFamily, fontColor, "13pt", bannersConfig.SensitiveContentBannerText);

            // Top strip from (0, pageHeight - 0.25) to (pageWidth, pageHeight).
            DropBanner(page, 0, pageHeight - 0.25, pageWidth, pageHeight, bannerColor, fontFamily, fontColor, "13pt", bannersConfig.SensitiveContentBannerText);
        }

        /// <summary>
        /// DrawRectangle takes two opposite corners, so width and height here are the second
        /// corner's coordinates rather than sizes.
        /// </summary>
        private void DropBanner(Page page, double pageX, double pageY, double width, double height, string bannerColor, string fontFamily, string fontColor, string fontSize, string text)
        {
            var rectangle = page.DrawRectangle(pageX, pageY, width, height);

            rectangle.Text = text;

            rectangle.CellsSRC[(short)VisSectionIndices.visSectionObject, (short)VisRowIndices.visRowFill, (short)VisCellIndices.visFillForegnd].FormulaU = bannerColor;

            // Row 0 of the character section formats the single text run, so color, size and font
            // apply to the whole banner text.
            rectangle.CellsSRC[(short)VisSectionIndices.visSectionCharacter, 0, (short)VisCellIndices.visCharacterColor].Formula = fontColor;
            rectangle.CellsSRC[(short)VisSectionIndices.visSectionCharacter, 0, (short)VisCellIndices.visCharacterSize].Formula = fontSize;
            rectangle.CellsSRC[(short)VisSectionIndices.visSectionCharacter, 0, (short)VisCellIndices.visCharacterFont].Formula = fontFamily;

            // Centers the banner text horizontally.
            rectangle.CellsSRC[(short)VisSectionIndices.visSectionParagraph, 0, (short)VisCellIndices.visHorzAlign].FormulaU = ((short)VisHorzAligns.visHorzCenter).ToString();
        }
    }

    /// <summary>
    /// Wraps a shape ID as an unsigned 16-bit value.
    /// </summary>
    public class ShapeIdentity
    {
        public ushort Value { get; }

        private ShapeIdentity(ushort value)
        {
            Value = value;
        }

        public static ShapeIdentity FromShortObject(object o)
        {
            // The object must be a boxed short; it is unboxed as short and then cast, so -1
            // becomes 65535.
            return new ShapeIdentity((ushort)(short)o);
        }
    }
}
