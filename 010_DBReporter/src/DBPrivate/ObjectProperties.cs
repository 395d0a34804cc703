/*
 * Loads property definitions from the database once and serves lookups by name or by ID from two
 * in-memory dictionaries held by one PropertyInfo instance. Every lookup method first triggers
 * loading under a lock, and a duplicate in the loaded rows aborts loading with an
 * InvalidOperationException. PropertyRow classifies link properties by a name prefix, and ChainRow
 * pairs a chain id with parent and child type numbers.
 */
namespace DBPrivate
{
    using System.Collections.Generic;
    using DataSets;

    public class PropertyRow
    {
        public int ID { get; set; }

        public string NameBase { get; set; }

        public string ReportName { get; set; }

        public string ReportNameSuffix { get; set; }

        public bool IsLink()
        {
            return PropertyInfo.IsLink(NameBase);
        }
    }

    public class ChainRow
    {
        public int ChainId { get; set; }

        /// <summary>
        /// With the parameterless constructor, both ParentType and ChildType default to -1.
        /// </summary>
        public int ParentType { get; set; } = -1;

        public int ChildType { get; set; } = -1;

        public ChainRow() { }

        public ChainRow(int chainId, int parentTyp, int childTyp)
        {
            ChainId = chainId;
            ParentType = parentTyp;
            ChildType = childTyp;
        }
    }

    public class PropertyInfo
    {
        private volatile object mSyncLock = new object();
        private static PropertyInfo m_Instance;
        private Dictionary<string, PropertyRow> mPropsByName;
        private Dictionary<int, PropertyRow> mPropsByID;

        private PropertyInfo() { }

        public static PropertyInfo Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new PropertyInfo();
                }

                return m_Instance;
            }
        }

        /// <summary>
        /// Fills both maps only while both are still null, so the database is queried once per
        /// instance and later calls just take and release the lock. If loading throws, the maps
        /// stay partly filled and non-null, and later calls skip loading.
        /// </summary>
        private void InitPropIDs()
        {
            lock (mSyncLock)
            {
                if (mPropsByName == null && mPropsByID == null)
                {
                    mPropsByName = new Dictionary<string, PropertyRow>();
                    mPropsByID = new Dictionary<int, PropertyRow>();
                    List<PropertyRow> propertyRows = DBProvider.Common.GetPropertyRows();
                    foreach (PropertyRow pr in propertyRows)
                    {
                        try
                        {
                            mPropsByName.Add(pr.NameBase, pr);
                            mPropsByID.Add(pr.ID, pr);
                        }
                        catch (System.Exception)
                        {
                            // Any exception from either Add is reported as a duplicate of
                            // NameBase, even when the clash was on ID. A null NameBase also ends
                            // up here, because Dictionary.Add throws ArgumentNullException.
                            throw new System.InvalidOperationException("Failed in retrieving properties from database, because the property: '" + pr.NameBase + "' has duplicates.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns -1 for an unknown name. Names compare with the default case-sensitive string
        /// comparer, and a null name throws.
        /// </summary>
        public int GetPropIdByName(string propNameBase)
        {
            InitPropIDs();
            if (mPropsByName.TryGetValue(propNameBase, out PropertyRow pRow))
            {
                return pRow.ID;
            }

            return -1;
        }

        /// <summary>
        /// Returns null when the ID is unknown.
        /// </summary>
        public string GetPropNameById(int propId)
        {
            InitPropIDs();
            if (mPropsByID.TryGetValue(propId, out PropertyRow pRow))
            {
                return pRow.NameBase;
            }

            return null;
        }

        public PropertyRow GetPropById(int propId)
        {
            InitPropIDs();
            if (mPropsByID.TryGetValue(propId, out PropertyRow pRow))
            {
                return pRow;
            }

            return null;
        }

        /// <summary>
        /// Case-sensitive prefix check: "_LINK_Parent" is a link and "_link_x" is not. A null name
        /// throws NullReferenceException.
        /// </summary>
        public static bool IsLink(string propName)
        {
            return propName.StartsWith("_LINK_");
        }

        /// <summary>
        /// Fetches the VI object id on every call and throws if it is negative. Otherwise it is
        /// compared with the row's ParentID.
        /// </summary>
        public bool IsViObjectLink(ObjectPropertyRow propRow)
        {
            int viObjectId = DBProvider.Common.GetVIObjectIDReporter();
            if (viObjectId < 0)
            {
                throw new System.InvalidOperationException("Failed getting VI object id from database.");
            }

            return viObjectId == propRow.ParentID;
        }
    }
}
