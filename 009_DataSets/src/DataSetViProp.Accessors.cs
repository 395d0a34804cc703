using System.Collections.Generic;
using System;
using System.Collections;
using CalbeVex;

namespace DataSets
{
    /// <summary>
    /// This class represents a business value (or viProp). It is used to used to generate the list of
    /// available metrics that can be chosen when configuring a business value report. The list of available
    /// business values is created from the DataSetViProp static variable.
    /// </summary>
    public partial class DataSetViProp
    {
        // The viProp type value
        private VIPropType mTyp;
        // The viProp report name
        private string mReportName;
        // The report name suffix
        private string mReportNameSuffix = "";
        // The viProp display name
        private string mDisplayName;
        // The viProp comments
        private string mComments;
        // Show in rs
        private bool mShowInRS;
        // Show in change management
        private bool mShowInChangeManagement;
        // Whether or not it the viProp is displayed in Visio
        private bool mShowInVisio;
        // Whether it can be aggregate
        private bool mIsAggregate;
        // Value type
        private string mValueType;

        // Object types who have this business value
        private List<int> mObjectTypes = new List<int>();
        // Property groups who have this business value
        private List<string> mPropertyGroups = new List<string>();


        #region Getters and Setters

        /// <summary>
        /// Returns the viProp type of this business value.
        /// </summary>
        public VIPropType Typ
        {
            get { return mTyp; }
        }

        /// <summary>
        /// Returns the viProp id of this business value; effectively the same as the viProp type.
        /// </summary>
        public int ID
        {
            // The id is the enum's underlying integer, which is the same key that GetProp(int) and
            // GetPropertyByValue parse back into a VIPropType.
            get { return (int)mTyp; }
        }

        public string NameBase
        {
            // This is the enum member name, which GetPropertyByValue also accepts as a match; for
            // a value with no named member it is the number as text.
            get { return mTyp.ToString(); }
        }

        /// <summary>
        /// Returns the report name for this business value.
        /// </summary>
        public string ReportName
        {
            get { return mReportName; }
        }

        /// <summary>
        /// Returns the report name suffix for business value.
        /// </summary>
        public string ReportNameSuffix
        {
            get { return mReportNameSuffix; }
        }

        /// <summary>
        /// Returns the display name for this business value.
        /// </summary>
        public string DisplayName
        {
            get { return mDisplayName; }
        }

        /// <summary>
        /// Sets the display name for this business value.
        /// </summary>
        /// <param name="value"></param>
        public void SetDisplayName(string value)
        {
            // Changing the display name also changes what GetPropertyByValue will match for this
            // entry.
            mDisplayName = value;
        }

        /// <summary>
        /// Returns the comments for this business value.
        /// </summary>
        public string Comments
        {
            get { return mComments; }
        }

        /// <summary>
        /// Sets the comments for this business value.
        /// </summary>
        /// <param name="value"></param>
        public void SetComments(string value)
        {
            mComments = value;
        }

        /// <summary>
        /// Returns if this business value is available for reports.
        /// </summary>
        public bool ShowInRS
        {
            get { return mShowInRS; }
        }

        /// <summary>
        /// Returns if this business value is available for use with ChangeManagement.
        /// </summary>
        public bool ShowInChangeManagement
        {
            get { return mShowInChangeManagement; }
        }

        /// <summary>
        /// It gets whether the viprop can be used as a Visio tag.
        /// </summary>
        public bool ShowInVisio
        {
            get { return mShowInVisio; }
        }

        /// <summary>
        /// Returns if this business value is aggregate.
        /// </summary>
        public bool IsAggregate
        {
            get { return mIsAggregate; }
        }

        /// <summary>
        /// Returns the value type for this business value.
        /// VDRFile ValueType attribute indicates the data type of the data
        /// that the VDR is asking for. This is important for mapping the 1-0
        /// values of BColumns to boolean false-true values. Values type will
        /// be one of "bool", "int", "float", "object", "customtag"
        /// </summary>
        public string ValueType
        {
            get { return mValueType; }
        }

        /// <summary>
        /// Gets the object types who have this business value.
        /// </summary>
        public List<int> ObjectTypes
        {
            // The caller gets the live list itself, so changes made through it alter the shared
            // catalogue entry seen by every other caller.
            get { return mObjectTypes; }
        }

        /// <summary>
        /// Gets the property groups who have this business value.
        /// </summary>
        public List<string> PropertyGroups
        {
            // This is also the live list and not a copy.
            get { return mPropertyGroups; }
        }
        #endregion

        #region Static variables and access methods
        /// <summary>
        /// Stores all business values as a key-value pair, where the key is the
        /// VIPropType of the business value, and the value is a DataSetViProp object.
        /// </summary>
        static private Dictionary<VIPropType, DataSetViProp> mProps = new Dictionary<VIPropType, DataSetViProp>();

        /// <summary>
        /// Retrieves a business value based on the internal id value. The internal id value
        /// is effectively the same as the VIPropType value and equal to the ID property.
        /// </summary>
        /// <param name="theTyp"></param>
        /// <returns></returns>
        static public DataSetViProp GetProp(VIPropType theTyp) 
        {
            // InitProps runs before each public lookup so that the static dictionary is filled
            // before it is read.
            InitProps();
            return getProp(theTyp);
        }
        static private DataSetViProp getProp(VIPropType theTyp)
        {
            // An entry that is missing or mapped to null is treated as an error, so callers of the
            // type-based lookups never receive null.
            if (!mProps.ContainsKey(theTyp) || mProps[theTyp] == null)
                throw new InvalidOperationException("Failed in getting VI property for type: '" + theTyp.ToString() + "'.");

            return mProps[theTyp];
        }

        static public List<DataSetViProp> GetProps(VIPropType[] types)
        {
            InitProps();
            List<DataSetViProp> outList = new List<DataSetViProp>();
            // Each type goes through the throwing lookup, so a single unknown type fails the whole
            // call instead of leaving a gap in the result.
            foreach (VIPropType type in types)
            {
                // Entries keep the order and any duplicates of the input array.
                outList.Add(getProp(type));
            }

            return outList;
        }
        
        /// <summary>
        /// Retrieves a business value whose VIPropType value equals the given index.
        /// </summary>
        /// <param name="idx">The VIPropType value</param>
        /// <returns>DataSetViProp for the index, or null if none is defined</returns>
        static public DataSetViProp GetProp(int idx)
        {
            InitProps();
            // NumProps is a fixed upper bound on the index, not a count of entries; an index
            // inside that range whose type has no entry still returns null here.
            if (idx >= 0 && idx < NumProps() && mProps.ContainsKey((VIPropType)idx))
                return mProps[(VIPropType)idx];

            return null;
        }

        /// <summary>
        /// Retrieves a business value based on the id or display name.
        /// </summary>
        /// <param name="value">The id or the display name.</param>
        /// <returns>The DataSetViProp object or null if one matching the id or display name wasn't found.</returns>
        static public DataSetViProp GetPropertyByValue(string value)
        {
            InitProps();
            int valueInt;
            if (int.TryParse(value, out valueInt))
                return mProps.ContainsKey((VIPropType)valueInt) ? mProps[(VIPropType)valueInt] : null;

            // Dictionary enumeration order is not guaranteed, so if two entries share a display
            // name or a name equals another entry's display name, which one is returned is not
            // fixed.
            foreach (KeyValuePair<VIPropType, DataSetViProp> entry in mProps) // note use of dictionary
            {
                DataSetViProp prop = entry.Value;
                // The match is case-sensitive and compares both the enum name and the display
                // name, since the display name can be changed at run time through SetDisplayName.
                if (prop.NameBase == value || prop.DisplayName == value)
                {
                    return prop;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the number of defined business values
        /// </summary>
        /// <returns>The number of businss values</returns>
        static public int NumProps()
        {
            // The bound is a fixed constant, so it has to be raised by hand whenever a VIPropType
            // value at or above it should be reachable through GetProp(int).
            return 10019;
        }

        /// <summary>
        /// Returns the report business values associated with any of the given object types,
        /// or all report business values if the list is empty.
        /// </summary>
        /// <param name="objectTypes"></param>
        /// <returns></returns>
        static public ArrayList GetRSProperties(List<VIObjectType> objectTypes)
        {
            ArrayList propList = new ArrayList();
            InitProps();
            foreach (KeyValuePair<VIPropType, DataSetViProp> entry in mProps) // note use of dictionary
            {
                DataSetViProp prop = entry.Value;
                if (prop.ShowInRS)
                {
                    // An empty list of object types means no filter, so every report business
                    // value is returned; a null list throws on Count.
                    bool hasType = objectTypes.Count==0;
                    // A business value is included once if it carries any one of the given types;
                    // the break keeps it from being added again for later matches.
                    foreach (VIObjectType objectType in objectTypes)
                        if (prop.ObjectTypes.Contains((int)objectType))
                        {
                            hasType = true;
                            break;
                        }

                    if (hasType)
                        propList.Add(prop);
                }
            }
            return propList;
        }
        /// <summary>
        /// Overload of GetRSProperty
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns></returns>
        static public ArrayList GetRSProperties(int objectType)
        {
            // The int is cast to VIObjectType without a range check, so a value with no named
            // member just matches nothing.
            var objTypes = new List<VIObjectType>() { (VIObjectType)objectType };
            return GetRSProperties(objTypes);
        }
        #endregion

        /// <summary>
        /// Constructor for defining a business value.
        /// </summary>
        /// <param name="theTyp"></param>
        /// <param name="displayName"></param>
        /// <param name="showInRS"></param>
        /// <param name="showInChangeManagement"></param>
        /// <param name="comments"></param>
        /// <param name="valueType"></param>
        /// <param name="isAggregate"></param>
        /// <param name="reportName"></param>
        /// <param name="reportNameSuff"></param>
        /// <param name="showInVisio"></param>
        public DataSetViProp(VIPropType theTyp, string displayName, bool showInRS, bool showInChangeManagement,
            string comments, string valueType, bool isAggregate, string reportName, string reportNameSuff, bool showInVisio)
        {
            mTyp = theTyp;
            mDisplayName = displayName;
            mShowInRS = showInRS;
            mShowInChangeManagement = showInChangeManagement;
            mComments = comments;
            mValueType = valueType;
            mReportName = reportName;
            // A null suffix passed here replaces the empty-string default given in the field
            // declaration.
            mReportNameSuffix = reportNameSuff;
            mIsAggregate = isAggregate;
            mShowInVisio = showInVisio;
        }

        private static object mSyncLock = new object();
    }
}
