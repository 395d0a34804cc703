/*
 * Builds Visio groups out of report shapes that are already on the page, and keeps the per-type
 * lists of object descriptions that drive shape creation. VisioObjectsController collects
 * VisioObjInfo entries by type and writes them to and reads them from XML. On DropShapes it builds
 * an array with the master for each non-empty type, followed by empty slots for that type's other
 * objects, and drops it. It then pairs each returned shape id with its info in the same dictionary
 * order to fill VisioObjects, raising Progress as it goes. The group builders move the pins of a
 * list of VisioObjects into a square or into rows and fill a page selection. The shared
 * GroupSelection groups that selection through Visio and wraps the result in a VisioGroupObject.
 * VisioGroupInfo is a serializable record of a group's key, layout type and member keys.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using ReportWriters;
using Visio = Microsoft.Office.Interop.Visio;
using Cyleno.Common;

namespace VisioReport
{
    /// <summary>
    /// Serializable record naming a group, its layout type and the keys of its member objects; the
    /// parameterless constructor lets a serializer create it before filling in the properties.
    /// </summary>
    [Serializable]
    public class VisioGroupInfo
    {
        [Serializable]
        public enum GroupType { Square, LineSquare }

        private string m_Key;
        public string Key
        {
            get { return m_Key; }
            set { m_Key = value; }
        }

        private List<string> m_SubObjectsKeys = new List<string>();
        public List<string> SubObjectsKeys
        {
            get { return m_SubObjectsKeys; }
            set { m_SubObjectsKeys = value; }
        }
        GroupType m_GroupType;

        public VisioGroupInfo.GroupType Type
        {
            get { return m_GroupType; }
            set { m_GroupType = value; }
        }

        /// <summary>
        /// Runs the two-argument constructor first and then appends the member keys; a null
        /// sequence leaves the list empty instead of throwing.
        /// </summary>
        public VisioGroupInfo(GroupType groupType, string key,
            IEnumerable<string> subObjKeys) : this(groupType, key)
        {
             if (subObjKeys != null)
             {
                 m_SubObjectsKeys.AddRange(subObjKeys);
             }
        }

        public VisioGroupInfo(GroupType groupType, string key)
        {
            m_GroupType = groupType;
            m_Key = Utils.StrToNotNullStr(key);
        }
        public VisioGroupInfo()
        {

        }
    }

    /// <summary>
    /// A grouped shape that remembers the VisioObjects it was built from; for a one-object group
    /// the shape is that object's own shape, not a new Visio group.
    /// </summary>
    public class VisioGroupObject : VisioObject
    {
        private IList<VisioObject> m_SubObjs;
        public VisioGroupObject(Visio.Shape shape, IList<VisioObject> subObjects)
            : base(shape)
        {
            m_SubObjs = subObjects;
            // Assigns a CenterConnection to the inherited connection-point field, so connections
            // to a group use that scheme.
            m_ConnectionPoints = new CenterConnection();
        }

        public IList<VisioObject> SubObjects
        {
            get { return m_SubObjs; }
        }
    }

    /// <summary>
    /// Base for layout strategies: each derived builder arranges a list of objects on m_Page and
    /// returns zero or more groups, while the shared helpers cover the single-object case and the
    /// actual grouping.
    /// </summary>
    public abstract class VisioGroupsBuilder
    {
        protected Visio.Page m_Page;

        public VisioGroupsBuilder(Visio.Page page)
        {
            m_Page = page;
        }

        public abstract IList<VisioGroupObject> CreateGroups(string groupsKey, IList<VisioObject> objectsToGroup);

        /// <summary>
        /// Wraps a lone object in a one-element array, so the single-object case returns the same
        /// list form as the multi-group results.
        /// </summary>
        protected static IList<VisioGroupObject> CreateGroupArrayWithOneObject(VisioObject visObj)
        {
            VisioGroupObject vo = CreateGroupWithOneObject(visObj);
            return new VisioGroupObject[] { vo };
        }

        private static VisioGroupObject CreateGroupWithOneObject(VisioObject visObj)
        {
            return new VisioGroupObject(visObj.Shape, new VisioObject[] { visObj });
        }
        /// <summary>
        /// Turns a filled selection into a group. An empty selection yields null, and a one-shape
        /// selection reuses the single object's shape without grouping. Two or more shapes are
        /// grouped through Visio, and objectsToGroup becomes the group's SubObjects.
        /// </summary>
        protected virtual VisioGroupObject GroupSelection(IList<VisioObject> objectsToGroup, Visio.Selection sel)
        {
            if (objectsToGroup == null)
            {
                throw new ArgumentNullException("objectsToGroup");
            }
            if (sel.Count == 0)
            {
                return null;
            }
            // One selected shape is consistent only with exactly one object to group; any other
            // count means the selection and the list disagree, so it throws with both counts.
            if (sel.Count == 1)
            {
                if (objectsToGroup.Count == 1)
                    return CreateGroupWithOneObject(objectsToGroup[0]);                
                else
                    throw new InvalidOperationException("sel.Count: " + sel.Count + Environment.NewLine +
                        "objectsToGroup.Count: " + objectsToGroup.Count);
            }
            

            VisioGroupObject group_obj = null;
            try
            {                
                Visio.Shape grp_shape = sel.Group();
                // Addresses the group-select-mode cell of the new group shape so the next line can
                // set how clicks select the group and its members.
                Visio.Cell sel_cell = grp_shape.get_CellsSRC((short)Visio.VisSectionIndices.visSectionObject,
                    (short)Visio.VisRowIndices.visRowGroup,
                    (short)Visio.VisCellIndices.visGroupSelectMode);
                sel_cell.set_ResultFromInt(Visio.VisUnitCodes.visInches, 2);
                group_obj = new VisioGroupObject(grp_shape, objectsToGroup);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            return group_obj;

        }
    }

    public class SquareGroupsBuilder : VisioGroupsBuilder
    {

        public SquareGroupsBuilder(Visio.Page page)
            : base(page)
        {

        }

        /// <summary>
        /// Lays all objects out as one square and returns at most one group. An empty list or a
        /// failed grouping gives none, and a single object is wrapped without grouping.
        /// </summary>
        public override IList<VisioGroupObject> CreateGroups(string groupsKey, IList<VisioObject> objectsToGroup)
        {
            if (objectsToGroup.Count == 0)
            {
                Log.Error("Can not create group without objects");
                return new VisioGroupObject[] { };
            }
            if (objectsToGroup.Count == 1)
            {
                Log.Message("One object in group");
                return CreateGroupArrayWithOneObject(objectsToGroup[0]);
            }

            double sizeHorMm;
            double sizeVertMm;
            // Finds the largest width and height among the objects so the arranger can use one
            // uniform cell size.
            ShapesArranger.GetSizeOfBiggestShapeInArray(objectsToGroup, out sizeHorMm, out sizeVertMm);

            // Starts from an empty selection; ArrangeShapesAsSquare receives it, and
            // GroupSelection then groups whatever it holds afterwards.
            Visio.Selection sel = m_Page.CreateSelection(
                Visio.VisSelectionTypes.visSelTypeEmpty,
                Visio.VisSelectMode.visSelModeSkipSuper, 
                null);

            ShapesArranger.ArrangeShapesAsSquare(objectsToGroup, 
                sizeHorMm, sizeVertMm, sel);



            // group_obj is null when the selection ended up empty or when a non-COM error was
            // logged during grouping.
            VisioGroupObject group_obj = GroupSelection(objectsToGroup, sel);

            
            if (group_obj == null)
            {
                Log.Error("Can not group selection");
                return new VisioGroupObject[] {};
            }

            return new VisioGroupObject[] { group_obj };
        }
    }

    public class SquareGroupsByLineBuilder : VisioGroupsBuilder
    {
        public SquareGroupsByLineBuilder(Visio.Page page)
            : base(page)
        {
        }

        /// <summary>
        /// Splits the objects into rows of ceil(sqrt(n)) and groups each row separately, returning
        /// one group for each row that grouped successfully.
        /// </summary>
        public override IList<VisioGroupObject> CreateGroups(string groupsKey, IList<VisioObject> objectsToGroup)
        {
            List<VisioGroupObject> groupsList = new List<VisioGroupObject>();
            if (objectsToGroup.Count == 0)
            {
                Log.Error("Can not create group without objects");
                return groupsList;
            }

            if (objectsToGroup.Count == 1)
            {
                Log.Message("One object in group");
                return CreateGroupArrayWithOneObject(objectsToGroup[0]);
            }

            double sizeHorMm;
            double sizeVertMm;
            ShapesArranger.GetSizeOfBiggestShapeInArray(objectsToGroup, out sizeHorMm, out sizeVertMm);


            // Row length is the square root rounded up. For example, 10 objects give sqrt 3.16,
            // rounded to 4, so rows of 4, 4 and 2 and three groups; 9 objects give exactly 3 rows
            // of 3.
            double one_side_count = Math.Sqrt(Convert.ToDouble(objectsToGroup.Count));
            one_side_count = Math.Ceiling(one_side_count);

            // A manual enumerator lets the inner loop stop in the middle of the list at the row
            // limit and the outer loop resume at the next object.
            IEnumerator<VisioObject> enumerator = objectsToGroup.GetEnumerator();
            bool has_more_elements = enumerator.MoveNext();
            int row = 0;
            while (has_more_elements)
            {
                Visio.Selection sel = m_Page.CreateSelection(
                    Visio.VisSelectionTypes.visSelTypeEmpty,
                    Visio.VisSelectMode.visSelModeSkipSuper, 
                    null);

                List<VisioObject> childShapesList = new List<VisioObject>();

                // Stops when the row holds one_side_count objects or when the list runs out, which
                // makes the last row shorter.
                for (int i = 0; i < one_side_count && has_more_elements; i++)
                {
                    VisioObject vObj = enumerator.Current;
                    try
                    {
                        // An object is added to childShapesList only after its selection
                        // succeeded, so the list and the selection keep the same size for
                        // GroupSelection's count check.
                        sel.Select(vObj.Shape, (short)Visio.VisSelectArgs.visSelect);
                        childShapesList.Add(vObj);


                        double pin_x = VisioUtils.GetShapePinXmm(vObj.Shape);
                        double pin_y = VisioUtils.GetShapePinYmm(vObj.Shape);

                        // Moves each shape from its current pin. x gains i steps of sizeVertMm
                        // plus horizontal spacing and the sum is scaled by 1.3, while y gains row
                        // steps of sizeHorMm plus vertical spacing. For example, pin_x 10,
                        // sizeVertMm 20, i 2 and spacing s give (10 + 40 + 2s) × 1.3.
                        pin_x = (pin_x + sizeVertMm * i + VisioLayout.DefaultSpaceHorMm * i) * 1.3;
                        pin_y = pin_y + sizeHorMm * row + VisioLayout.DefaultSpaceVertMm * row;

                        VisioUtils.SetShapePinXYmm(vObj.Shape, pin_x, pin_y);

                    }
                    catch (Exception ex)
                    {
                        // A failure on one object is logged and the loop still advances, so one
                        // bad shape does not stop its row.
                        Log.Exception(ex);
                    }
                    // Advancing here, outside the try, moves on even after an exception, so the
                    // loop never repeats the same object.
                    has_more_elements = enumerator.MoveNext();


                }

                try
                {
                    // A COM error while grouping one row is logged along with the counts, key and
                    // row below, and the remaining rows are still processed.
                    VisioGroupObject visioGroup = GroupSelection(childShapesList, sel);
                    if (visioGroup != null)
                    {
                        groupsList.Add(visioGroup);
                    }
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    Log.Exception(ex);
                    System.Text.StringBuilder sbMsg = new System.Text.StringBuilder();
                    sbMsg.AppendLine("*******************************");
                    sbMsg.AppendLine("Selection Count: " + sel.Count);
                    sbMsg.AppendLine("ObjectsToGroup Count: " + objectsToGroup.Count);
                    sbMsg.AppendLine("groupsKey: " + groupsKey);
                    sbMsg.AppendLine("one_side_count: " + one_side_count);
                    sbMsg.AppendLine("row: " + row);
                    sbMsg.AppendLine("*******************************");
                    Log.Error(sbMsg.ToString());
                }

                // row counts the rows attempted, not the groups built, so a failed row still
                // shifts later rows one step further along y.
                row++;
            }

            return groupsList;
        }
    }

    /// <summary>
    /// Serializes only _visioObjInfoByTypes through IXmlSerializable; VisioObjects holds live
    /// shapes and is filled by DropShapes rather than written out.
    /// </summary>
    [Serializable]
    public class VisioObjectsController : IXmlSerializable
    {
        /// <summary>
        /// Object descriptions grouped by type name. Each type's list keeps insertion order, and
        /// DropManyShapes and InitVisioObjects both walk this dictionary in the same order, which
        /// decides which dropped shape each info receives.
        /// </summary>
        private XmlSerializableDictionary<string, VisioObjectInfoArray> _visioObjInfoByTypes;

        /// <summary>
        /// Live objects keyed by VisioObjInfo.Key and filled by InitVisioObjects; the public setter
        /// lets a caller replace the whole dictionary.
        /// </summary>
        public Dictionary<string, VisioObject> VisioObjects { get; set; }

        public VisioObjectsController()
        {
            VisioObjects = new Dictionary<string, VisioObject>();
            _visioObjInfoByTypes =
                new XmlSerializableDictionary<string, VisioObjectInfoArray>();
        }

        public delegate void ProgressEventHandler(int progress);
        public event ProgressEventHandler Progress;

        /// <summary>
        /// Fires Progress at most once per call, when the percentage i*100/count passes the last
        /// reported rate; it reports the previous rate and returns the new one. For example, count
        /// 10, i 5 and rate 20 give 50, so 20 is reported and 50 returned. count must be non-zero
        /// because of the integer division.
        /// </summary>
        private int IncrementRate(int count, int i, int rate)
        {
            if (rate + 1 <= i * 100 / count)
            {
                if (Progress != null)
                    Progress(rate);

                rate = i * 100 / count;
            }
            return rate;
        }


        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// An empty element is consumed and the current dictionary is kept. Otherwise the start tag
        /// is read, the dictionary deserialized and the end tag consumed, leaving the reader
        /// positioned after this element.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            var wasEmpty = reader.IsEmptyElement;
            reader.Read();
            if (wasEmpty)
                return;

            var ser = new XmlSerializer(typeof(XmlSerializableDictionary<string, VisioObjectInfoArray>));
            _visioObjInfoByTypes = (XmlSerializableDictionary<string, VisioObjectInfoArray>)ser.Deserialize(reader);

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            var ser = new XmlSerializer(typeof(XmlSerializableDictionary<string, VisioObjectInfoArray>));
            ser.Serialize(writer, _visioObjInfoByTypes);
        }

        #endregion

        /// <summary>
        /// Judges emptiness by the stored infos only, not by VisioObjects.
        /// </summary>
        public bool IsEmpty()
        {
            return _visioObjInfoByTypes == null || _visioObjInfoByTypes.Count == 0;
        }

        public void Clear()
        {
            _visioObjInfoByTypes.Clear();
            VisioObjects.Clear();
        }

        /// <summary>
        /// Looks up the type's list and returns the first info with a matching key; an unknown type
        /// or a missing key gives null, since List.Find returns the default when nothing matches.
        /// </summary>
        public VisioObjInfo GetObjInfo(string key, string type)
        {
            VisioObjectInfoArray arr;
            if (_visioObjInfoByTypes.TryGetValue(type, out arr))
            {
                return arr.ObjInfoArray.Find(
                    delegate(VisioObjInfo curObjInfo) { return curObjInfo.Key == key; }
                    );
            }
            return null;
        }

        public bool IsContainsObjInfo(string key, string type)
        {
            return GetObjInfo(key, type) != null;
        }

        private bool IsContainsObjInfo(VisioObjInfo objInfo)
        {
            return IsContainsObjInfo(objInfo.Key, objInfo.Type);
        }

        /// <summary>
        /// Duplicates are detected on key and type together. The same key under another type is
        /// accepted here but later collides in VisioObjects, where InitVisioObjects logs it and
        /// skips it. A duplicate with the same type is logged and dropped.
        /// </summary>
        public void AddVisioObjectInfo(VisioObjInfo visObjInfo)
        {
            if (visObjInfo == null)
            {
                throw new ArgumentNullException("visObjInfo");
            }

            if (IsContainsObjInfo(visObjInfo))
            {
                Log.Error("Duplicated object.",
                          "Key: " + visObjInfo.Key +
                          " Caption: " + Utils.StrToNotNullStr(visObjInfo.Caption) +
                          " Type: " + visObjInfo.Type);
                return;
            }

            VisioObjectInfoArray objectArray;
            // The first info of a type creates that type's list.
            if (!_visioObjInfoByTypes.TryGetValue(visObjInfo.Type, out objectArray))
            {
                objectArray = new VisioObjectInfoArray();
                _visioObjInfoByTypes.Add(visObjInfo.Type, objectArray);
            }
            objectArray.ObjInfoArray.Add(visObjInfo);
        }

        /// <summary>
        /// Shapes are dropped first and then matched to infos by position, so the set of infos must
        /// not change between the two steps.
        /// </summary>
        public void DropShapes(Visio.Page page)
        {
            ShapeIdentity[] shapeIds = DropManyShapes(page);
            InitVisioObjects(page, shapeIds);
        }

        /// <summary>
        /// Pairs the n-th info, counted across types in dictionary order, with shapeIds[n]. sh_num
        /// advances even when a key is rejected, so later pairs stay aligned.
        /// </summary>
        private void InitVisioObjects(Visio.Page page, IReadOnlyList<ShapeIdentity> shapeIds)
        {
            int sh_num = 0;
            // Starting at 20 means the first Progress event fires only once at least 21 percent of
            // the shapes are done.
            int pr = 20;
            foreach (VisioObjectInfoArray objInfoArray in _visioObjInfoByTypes.Values)
            {
                foreach (VisioObjInfo obj in objInfoArray.ObjInfoArray)
                {
                    

                    pr = IncrementRate(shapeIds.Count, sh_num, pr);

                    Visio.Shape curShape = ShapeIdUtils.GetShapeById(page, shapeIds[sh_num]);
                    // A missing shape would break the positional pairing for every remaining info,
                    // so it aborts instead of skipping.
                    if (curShape == null)
                        throw new InvalidOperationException("curShape == null");

                    try
                    {
                        VisioObjects.Add(obj.Key, new VisioObject(curShape, obj));
                    }
                    catch (ArgumentException ex)
                    {
                        Log.Exception(ex, "Key: " + obj.Key +
                                       "; Type: " + obj.Type +
                                       "; Caption: " + obj.Caption);
                    }
                    catch (VisioObject.InitVisioObjectException)
                    {
                        throw;
                    }
                    sh_num++;
                }
            }
        }

        /// <summary>
        /// Builds one array slot per info: the type's master for its first info and null entries
        /// for the rest. The array length therefore equals the total info count that
        /// InitVisioObjects indexes into.
        /// </summary>
        private ShapeIdentity[] DropManyShapes(Visio.Page page)
        {
            var stenList = new System.Collections.ArrayList();
            foreach (KeyValuePair<string, VisioObjectInfoArray> pair in _visioObjInfoByTypes)
            {
                string curObjType = pair.Key;
                List<VisioObjInfo> objInfoArr = pair.Value.ObjInfoArray;
                if (objInfoArr != null && objInfoArr.Count > 0)
                {
                    stenList.Add(Stencils.CylenoStencil.GetVisioMasterByObjectType(curObjType));
                    // A type with 3 infos adds its master plus 2 null entries. A type with no
                    // infos adds nothing, which matches InitVisioObjects, since it visits nothing
                    // for that type either.
                    stenList.AddRange(new object[objInfoArr.Count - 1]);
                }

            }
            var stens = stenList.ToArray();
            return ShapeIdUtils.DropManyShapesToZeroPoint(stens, page);
        }
    }
}
