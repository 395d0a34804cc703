/*
 * Defines the row shapes for objects and their properties: ObjectRow holds one object,
 * ObjectPropertyRow holds one property value of an object, and DBObject pairs an object row with
 * its list of property rows. ObjectPropertyRow is usually built from a typed DataSetVi properties
 * row plus ids supplied by the caller, and its constructor turns null dataset columns into null
 * fields. All three classes are serializable, and each has a parameterless constructor, which
 * serialization needs.
 */
namespace DataSets
{
    using System;


    /// <summary>
    /// Row in the Objects table 
    /// </summary>
    [Serializable]
    public class ObjectRow
    {
        int _mId; // row ID
        string _mObjectKey; // object unique key
        string _mName; // object name
        VIObjectType _mObjectType; // object type
        int _mCreationId = 0; // an rx instance saved the object to DB
        /// <summary>
        /// Starts at -1, not 0 like the creation id, so a new row can be told apart from one given
        /// a DeletionID of 0.
        /// </summary>
        int _mDeletionId = -1; // an rx instance marked the object as deleted
        RowModifier _mModifier;

        public int ID { get { return _mId; } set { _mId = value; } }
        public string ObjectKey { get { return _mObjectKey; } set { _mObjectKey = value; } }
        public VIObjectType ObjectType { get { return _mObjectType; } set { _mObjectType = value; } }
        public int CreationID { get { return _mCreationId; } set { _mCreationId = value; } }
        public int DeletionID { get { return _mDeletionId; } set { _mDeletionId = value; } }
        public string Name { get { return _mName; } set { _mName = value; } }
        public RowModifier Modifier { get { return _mModifier; } set { _mModifier = value; } }
    }
    /// <summary>
    /// Row in the ObjectAffix table
    /// </summary>
    [Serializable]
    public class ObjectPropertyRow
    {
        string _objectKey; // object unique key
        long _mId; // row ID
        int _mObjectId = 0; // ObjectID
        string _mPropKey;  // denormalization: PropCategory.PropKey
        int _mCreationId = 0; // similar as in the objects table
        int _mModificationId; // -- " --
        bool _mIsDeleted = false;
        bool _mCallout = false;
        /// <summary>
        /// Filled from the propId argument by the constructor, not from the dataset row.
        /// </summary>
        int _mPropertyId; //denormalization: PropNameID -> PropName.ID
        string _mValue; // denormalization: PropValueID -> PropValue.PropValueStr
        int? _mParentId;
        byte? _mObjectTypeId;
        byte? _mParentTypeId;
        RowModifier _mModifier;
        long? _mIntValue;
        DateTime? _mDateTimeValue;
        bool _showInCallout;

        public string ObjectKey { get { return _objectKey; } set { _objectKey = value; } }
        public long? IntValue { get { return _mIntValue; } set { _mIntValue = value; } }
        public DateTime? DateTimeValue { get { return _mDateTimeValue; } set { _mDateTimeValue = value; } }
        public long ID { get { return _mId; } set { _mId = value; } }
        public int ObjectID { get { return _mObjectId; } set { _mObjectId = value; } }
        public string PropKey { get { return _mPropKey; } set { _mPropKey = value; } }
        public int CreationID { get { return _mCreationId; } set { _mCreationId = value; } }
        public int ModificationID { get { return _mModificationId; } set { _mModificationId = value; } }
        public bool IsDeleted { get { return _mIsDeleted; } set { _mIsDeleted = value; } }
        public bool Callout { get { return _mCallout; } set { _mCallout = value; } }
        public int PropertyID { get { return _mPropertyId; } set { _mPropertyId = value; } }
        public string Value { get { return _mValue; } set { _mValue = value; } }
        public int? ParentID { get { return _mParentId; } set { _mParentId = value; } }
        public byte? ObjectTypeID { get { return _mObjectTypeId; } set { _mObjectTypeId = value; } }
        public byte? ParentTypeID { get { return _mParentTypeId; } set { _mParentTypeId = value; } }
        public RowModifier Modifier { get { return _mModifier; } set { _mModifier = value; } }
        public bool ShowInCallout { get => _showInCallout; set => _showInCallout = value; }

        /// <summary>
        /// Lifted comparison: a null ParentID makes CompareTo yield null, and null &gt; 0 is false.
        /// So the result is true only for a positive id, e.g. 5 gives true while 0, -3 and null
        /// give false.
        /// </summary>
        public bool HasParent()
        {
            return ParentID?.CompareTo(0) > 0;
        }

        /// <summary>
        /// True whenever PropKey was set. The constructor leaves it null when the dataset row's
        /// PropKey column is null.
        /// </summary>
        public bool IsCompound()
        {
            return null != PropKey;
        }

        /// <summary>
        /// Builds a row that has no parent by passing null for the parent id, the parent type and
        /// the object type.
        /// </summary>
        public ObjectPropertyRow(DataSetVi.DataTablePropertiesRow dsPropRow,
            int objectId, int propId,
            int creationId, int modificationId, bool isDeleted, RowModifier modifier)
            : this(dsPropRow, objectId, propId, creationId, modificationId, isDeleted, modifier, null, null, null)
        { }

        /// <summary>
        /// ID is set to -1 and only changes if the caller assigns one later. ObjectKey and
        /// ShowInCallout are not set here and keep their defaults, null and false. The dataset row
        /// supplies the key, the callout flag, the value and the typed values, while every id and
        /// the deletion state come from the arguments.
        /// </summary>
        public ObjectPropertyRow(DataSetVi.DataTablePropertiesRow dsPropRow,
            int objectId, int propId,
            int creationId, int modificationId, bool isDeleted, RowModifier modifier,
            int? parentId, byte? parentTypeId, byte? objectTypeId)
        {
            ID = -1;
            ObjectID = objectId;
            // Each nullable column is checked with its IsXxxNull method first, because a typed row
            // throws when a null column is read directly.
            PropKey = dsPropRow.IsPropKeyNull() ? null : dsPropRow.PropKey;
            CreationID = creationId;
            ModificationID = modificationId;
            IsDeleted = isDeleted;
            // The dataset's ShowInCallout column goes into Callout, not into the ShowInCallout
            // property.
            Callout = dsPropRow.ShowInCallout;
            PropertyID = propId;
            Value = dsPropRow.IsValueNull() ? null : dsPropRow.Value;
            ParentID = parentId;
            ParentTypeID = parentTypeId;
            ObjectTypeID = objectTypeId;
            Modifier = modifier;
            // The cast to long? gives both branches of the conditional the same type, so a null
            // column stores null and not 0.
            IntValue = !dsPropRow.IsIntValueNull() ? dsPropRow.IntValue : (long?)null;
            DateTimeValue = !dsPropRow.IsDateTimeValueNull() ? dsPropRow.DateTimeValue : (DateTime?)null;
        }

        /// <summary>
        /// Enable serialization support
        /// </summary>
        public ObjectPropertyRow() { }
    }

    /// <summary>
    /// Groups one object row with its property rows so they can be passed and serialized as a unit.
    /// </summary>
    [Serializable]
    public class DBObject
    {
        ObjectRow _mObjectRow;
        System.Collections.Generic.List<ObjectPropertyRow> _mObjectPropertyRows;

        public ObjectRow ObjRow { get { return _mObjectRow; } set { _mObjectRow = value; } }
        public System.Collections.Generic.List<ObjectPropertyRow> PropertyRows { get { return _mObjectPropertyRows; } set { _mObjectPropertyRows = value; } }

        /// <summary>
        /// Both members start out non-null, an empty ObjectRow and an empty list, so callers can
        /// add rows without checking first.
        /// </summary>
        public DBObject()
        {
            _mObjectRow = new ObjectRow();
            _mObjectPropertyRows = new System.Collections.Generic.List<ObjectPropertyRow>();
        }

    }
}
