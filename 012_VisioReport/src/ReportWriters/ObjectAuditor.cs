using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Diagnostics;

using DataSets;
using static ReportWriters.ReportHistory;

namespace ReportWriters
{
    /// <summary>
    /// User object for object auditing.
    /// </summary>
    public class ObjectAuditor
    {
        /// <summary>
        /// Queue of objects need to audit for potential propagation
        /// </summary>
        private Queue<CMObject> propagationObjectQueue = null;

        /// <summary>
        /// Dictionary of object need to propagate.
        /// Key is child object type.
        /// Value is types of parents.
        /// </summary>
        private Dictionary<string, List<string>> propagationMap = null;

        /// <summary>
        /// Objects being written to .csr file
        /// </summary>
        private List<CMObject> objectsToAudit = null;

        /// <summary>
        /// Dataset object
        /// </summary>
        private DataSetVi dsVI = null;

        /// <summary>
        /// Prefix for logged messages
        /// </summary>
        private string logStringPrefix = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public ObjectAuditor()
        {
            // The map and queue live for the lifetime of the instance. A second AuditObjects call
            // adds to the map built by the first.
            logStringPrefix = "Auditing object error:";
            propagationObjectQueue = new Queue<CMObject>();
            propagationMap = new Dictionary<string, List<string>>();
        }

        /// <summary>
        /// Algorithm for object auditing.
        /// </summary>
        /// <param name="dsVI"></param>
        /// <param name="cmObjects"></param>
        /// <exception cref="System.ArgumentException">Thrown when cmObjects is null.</exception>
        internal void AuditObjects(DataSetVi dsVI, List<CMObject> cmObjects)
        {
            if (dsVI == null)
            {
                throw new ArgumentNullException("dsVI", "Argument cannot be null");
            }

            // Only nulls are rejected. An empty list gives an empty map and queue, and nothing is
            // changed.
            if (cmObjects == null)
            {
                throw new ArgumentException("cmObjects", "Argument cannot be null");
            }

            this.dsVI = dsVI;
            objectsToAudit = cmObjects;

            // Determine propagation types
            DeterminePropagationObjectTypes();

            // Every object gets its own UserBy values before any propagation runs. Propagation
            // appends to those values, so running AssignUserBy afterwards would overwrite the
            // credited parent users.
            foreach (CMObject cmObject in cmObjects)
            {
                // Determine UserBy for the object being auditted.
                AssignUserBy(cmObject);

                // If this object needs propagation. Add it to the propagation queue.
                if (IsNeedPropagation(cmObject))
                {
                    AddToPropagationQueue(cmObject);
                }
            }

            // Process the queue
            ProcessPropagationQueue();
        }

        /// <summary>
        /// Store parent types of which child types need propagation.
        /// </summary>
        private void DeterminePropagationObjectTypes()
        {
            VIObjectType viObjectType;
            string expression = string.Empty;

            foreach(CMObject cmObject in objectsToAudit)
            {
                // Enum.Parse throws if Type is not a VIObjectType name, which aborts the whole
                // audit before any UserBy is set.
                viObjectType = (VIObjectType)Enum.Parse(typeof(VIObjectType), 
                    cmObject.HistoryObjectRow.Type, true);

                expression = string.Format("ChildType = {0}", (int)viObjectType);
                // Typed tables build the Select result with their own row type, so this cast
                // holds.
                DataSetVi.ChainRow[] chainRows = (DataSetVi.ChainRow[])dsVI.Chain.Select(expression);

                if ((chainRows != null) && (chainRows.Length > 0))
                {
                    for (int i = 0; i < chainRows.Length; i++)
                    {
                        // Both keys are stored as enum names so they compare with
                        // HistoryObjectRow.Type strings rather than the numeric ids in the Chain
                        // table.
                        string key1 = ((VIObjectType)(chainRows[i].ParentType)).ToString();
                        string key2 = ((VIObjectType)(chainRows[i].ChildType)).ToString();

                        // One child type may have several parent types. Each parent type is listed
                        // once however many objects or chain rows repeat it.
                        if (!(propagationMap.ContainsKey(key2)))
                        {
                            propagationMap.Add(key2, new List<string>());
                        }

                        if (!(propagationMap[key2].Contains(key1)))
                        {
                            propagationMap[key2].Add(key1);
                        }
                    }
                }
            }
        }

        private bool IsNeedPropagation(CMObject cmObject)
        {
            if (cmObject == null)
            {
                throw new ArgumentNullException("cmObject", "Argument cannot be null");
            }

            // Propagation lookups rely on HistoryObjectRow for type and key, so an object without
            // it cannot be placed in the map.
            if (cmObject.HistoryObjectRow == null)
            {
                throw new InvalidOperationException(string.Format(
                    "Operation cannot be performed because '{0}' is null", "HistoryObjectRow"));
            }

            // This lookup uses the raw Type string against keys built from
            // VIObjectType.ToString(). Parsing elsewhere ignores case, but this match is
            // case-sensitive on the enum's own spelling.
            return propagationMap.ContainsKey(cmObject.HistoryObjectRow.Type);
        }

        /// <summary>
        /// </summary>
        /// <param name="propagationObject"></param>
        /// <exception cref="System.ArgumentNullException">Thrown when propagationObject is null</exception>
        private void AddToPropagationQueue(CMObject propagationObject)
        {
            if (propagationObject == null)
            {
                throw new ArgumentNullException("propagationObject", "Argument cannot be null");
            }

            // Audit only once
            if (!(propagationObjectQueue.Contains(propagationObject)))
            {
                propagationObjectQueue.Enqueue(propagationObject);
            }
            else
            {
                string message = "Attempt to add an existing object in the queue";
                Logger.LogString(string.Format("{0} {1}",
                    logStringPrefix, message));
            }
        }

        /// <summary>
        /// Escape a value for use inside a quoted filter expression literal.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Doubling a single quote keeps it from ending the literal in a DataTable filter, so
            // O'Neil becomes O''Neil. Null is returned unchanged and formats as an empty literal.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Get parent keys by child key
        /// </summary>
        /// <param name="childKey"></param>
        /// <returns></returns>
        private List<string> GetParentKeys(string childKey)
        {
            List<string> parentObjectKeys = new List<string>();
            // ChildKey is quoted text, so the value must be escaped or a quote in a key would
            // break the expression.
            string expression = string.Format("ChildKey = '{0}'", EscapeFilterValue(childKey));
            DataSetVi.DataTableConnectorsRow[] connectorRows = 
                (DataSetVi.DataTableConnectorsRow[])dsVI.DataTableConnectors.Select(expression);
            
            if ((connectorRows != null) && (connectorRows.Length > 0))
            {
                foreach(DataSetVi.DataTableConnectorsRow connectorRow in connectorRows)
                {
                    // The same parent key can appear more than once. The result is only used for
                    // membership tests, so repeats have no effect.
                    parentObjectKeys.Add(connectorRow.Key);
                }
            }

            return parentObjectKeys;
        }

        /// <summary>
        /// Get parent objects to progagate to.
        /// </summary>
        /// <param name="propagationObject"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">Thrown when propagationObject is null.</exception>
        private List<CMObject> GetParentObjects(CMObject propagationObject)
        {
            if (propagationObject == null)
            {
                throw new ArgumentNullException("propagationObject", "Argument cannot be null");
            }

            List<string> parentObjectKeys = new List<string>();
            
            // For getting parent object's key
            // 1. Get DataTableConnector(s) row(s) where ChildKey =  propagationObject.HistoryObjectRow.ObjectKey
            // 2. Get the parent key from the DataTableConnector row(s)

            // For getting parent object
            // 1. Find the Key in the list of auditted objects and get its objec
            parentObjectKeys = GetParentKeys(propagationObject.HistoryObjectRow.ObjectKey);
            // A parent is credited only if it is also in the report list and its type is
            // registered as a parent of the child's type. A connector row alone does not make an
            // object a parent.
            return objectsToAudit.FindAll(new Predicate<CMObject>((cmObj) => 
            {
                bool result = false;
                string propagationObjectType = propagationObject.HistoryObjectRow.Type;
                string cmObjectType = cmObj.HistoryObjectRow.Type;
                string cmObjectKey = cmObj.HistoryObjectRow.ObjectKey;
                if (propagationMap.ContainsKey(propagationObjectType) &&
                    propagationMap[propagationObjectType].Contains(cmObjectType))
                {
                    result = parentObjectKeys.Contains(cmObjectKey);
                }
                return result;
            }));
        }

        private void ProcessPropagationQueue()
        {
            // The queue is filled only in AuditObjects and nothing is enqueued while it drains.
            // Propagation is therefore one level deep: a child is credited with its direct
            // parents' latest user, never a grandparent's.
            while(propagationObjectQueue.Count > 0)
            {
                CMObject propagationObject = propagationObjectQueue.Dequeue();

                // Find parent objects using the propagationObject.
                List<CMObject> parentCMObjects = GetParentObjects(propagationObject);

                if ((parentCMObjects != null) && (parentCMObjects.Count > 0))
                {
                    foreach (CMObject parentCMObject in parentCMObjects)
                    {
                        PropagateUserBy(propagationObject, parentCMObject);
                    }
                }
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="propagationObject"></param>
        /// <param name="parentObject"></param>
        /// <exception cref="System.ArgumentNullException">Thrown when propagationObject or parentObject is null.</exception>
        private void PropagateUserBy(CMObject propagationObject, CMObject parentObject)
        {
            if (propagationObject == null)
            {
                throw new ArgumentNullException("propagationObject", "Argument cannot be null");
            }

            if (parentObject == null)
            {
                throw new ArgumentNullException("parentObject", "Argument cannot be null");
            }

            // Get each UserBy in ObjectAudit tables based on the ObjectID and Type.
            DataSetVi.ObjectAuditRow[] objectAuditRows = null;
            int parentID = parentObject.HistoryObjectRow.ID;
            string parentType = parentObject.HistoryObjectRow.Type;
            // Parent rows are fetched by object and type only, not by property, because child
            // properties have no mapping to the parent's properties.
            objectAuditRows = GetObjectAuditRowByObjectTypeID(parentID, parentType);

            if ((objectAuditRows != null) && (objectAuditRows.Length > 0))
            {
                // Sort by CompleteTime in desc order so its easy to obtained the latest UserBy
                Array.Sort(objectAuditRows,
                    new Comparison<DataSetVi.ObjectAuditRow>((x, y) =>
                        x.CompleteTime > y.CompleteTime ? -1 :
                        x.CompleteTime < y.CompleteTime ? 1 : 0));

                // Only the single latest user of the parent is credited, and it goes to every
                // property of the child. For example, a property holding "userA" with a parent
                // last changed by "userB" becomes "userA; userB".
                for (int i = 0; i < propagationObject.PropertyDetails.Count; i++)
                {
                    // An empty value takes the parent user with no separator, so the result never
                    // starts with "; ".
                    if (string.IsNullOrEmpty(propagationObject.PropertyDetails[i].UserBy))
                    {
                        propagationObject.PropertyDetails[i].UserBy = objectAuditRows[0].UserBy;
                    }
                    else if (!(propagationObject.PropertyDetails[i].UserBy.Contains(objectAuditRows[0].UserBy)))
                    {
                        propagationObject.PropertyDetails[i].UserBy += "; " + objectAuditRows[0].UserBy;
                    }
                }
            }
        }

        private void AssignUserBy(CMObject cmObject)
        {
            foreach (CMObject.PropertyDetail propDetails in cmObject.PropertyDetails)
            {
                propDetails.UserBy = GetUserBy(
                    cmObject.HistoryObjectRow.ID, cmObject.HistoryObjectRow.Type, propDetails.Value.PropertyID);
            }
        }

        /// <summary>
        /// Get the UserBy string.
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <param name="propertyID"></param>
        /// <returns></returns>
        private string GetUserBy(int objectID, string objectType, int propertyID)
        {
            string userBy = string.Empty;

            // Get each UserBy in ObjectAudit tables based on the ObjectID, Type and PropertyID.
            DataSetVi.ObjectAuditRow[] objectAuditRows = null;
            objectAuditRows = GetObjectAuditRowByPropertyID(objectID, objectType, propertyID);

            // When no audit row is mapped to this specific property, the latest change to any
            // mapped audit description of the whole object is used instead.
            if ((objectAuditRows == null) || (objectAuditRows.Length == 0))
            {
                objectAuditRows = GetObjectAuditRowByObjectTypeID(objectID, objectType);
            }

            if ((objectAuditRows != null) && (objectAuditRows.Length > 0))
            {
                // Sort by CompleteTime in desc order so its easy to obtained the latest UserBy
                Array.Sort(objectAuditRows,
                    new Comparison<DataSetVi.ObjectAuditRow>((x, y) =>
                        x.CompleteTime > y.CompleteTime ? -1 :
                        x.CompleteTime < y.CompleteTime ? 1 : 0));

                // The sort puts the newest CompleteTime first. Array.Sort is not stable, so among
                // rows with equal CompleteTime the chosen user is not fixed. No matching rows
                // leaves the empty string.
                userBy = objectAuditRows[0].UserBy;
            }

            return userBy;
        }

        /// <summary>
        /// Retrieve the ObjectAuditRow from the dataset using the ObjectID, Type and PropertyID.
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <param name="propertyID"></param>
        /// <returns></returns>
        private DataSetVi.ObjectAuditRow[] GetObjectAuditRowByPropertyID(int objectID, string objectType, int propertyID)
        {
            DataSetVi.ObjectAuditRow[] resultRows = null;
            VIObjectType viObjectType = (VIObjectType)Enum.Parse(typeof(VIObjectType), objectType, true);

            // Get ObjectAudit using ObjectAuditPropertyMap 
            StringBuilder expression = new StringBuilder();
            expression.Append(string.Format("ObjectTypeID = {0} AND PropertyID = {1}",
                (int)viObjectType, propertyID));
            // The map translates a type and property pair into audit Description values, since
            // audit rows record descriptions, not property ids.
            DataSetVi.ObjectAuditPropertyMapRow[] objectAuditPropertyMapRows =
                (DataSetVi.ObjectAuditPropertyMapRow[])dsVI.ObjectAuditPropertyMap.Select(expression.ToString());

            if ((objectAuditPropertyMapRows != null) && (objectAuditPropertyMapRows.Length > 0))
            {
                // The builder is cleared and reused for the second filter, on the ObjectAudit
                // table.
                expression.Remove(0, expression.Length);
                // This branch runs only when at least one map row exists, so the IN list is never
                // empty.
                expression.Append(string.Format("Description in ("));
                for (int i = 0; i < objectAuditPropertyMapRows.Length; i++)
                {
                    if (i == 0)
                    {
                        expression.Append(string.Format("'{0}'",
                        EscapeFilterValue(objectAuditPropertyMapRows[i].ObjectAuditDescription)));
                    }
                    else
                    {
                        expression.Append(string.Format(", '{0}'",
                            EscapeFilterValue(objectAuditPropertyMapRows[i].ObjectAuditDescription)));
                    }
                }
                // ObjectID alone is not unique across types. The Description list, which depends
                // on the type, is what restricts rows to this object type.
                expression.Append(string.Format(") AND ObjectID = {0}", objectID));

                resultRows = (DataSetVi.ObjectAuditRow[])
                    dsVI.ObjectAudit.Select(expression.ToString());
            }

            return resultRows;
        }

        /// <summary>
        /// Retrieve the ObjectAuditRow from the dataset using the ObjectID and Type.
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <returns></returns>
        private DataSetVi.ObjectAuditRow[] GetObjectAuditRowByObjectTypeID(int objectID, string objectType)
        {
            DataSetVi.ObjectAuditRow[] resultRows = null;
            VIObjectType viObjectType = (VIObjectType)Enum.Parse(typeof(VIObjectType), objectType, true);

            // Get ObjectAudit using ObjectAuditPropertyMap. Determine Description
            StringBuilder expression = new StringBuilder();
            // Without a PropertyID term this matches every description mapped for the type, giving
            // the object-wide fallback.
            expression.Append(string.Format("ObjectTypeID = {0}",
                (int)viObjectType));
            DataSetVi.ObjectAuditPropertyMapRow[] objectAuditPropertyMapRows =
                (DataSetVi.ObjectAuditPropertyMapRow[])dsVI.ObjectAuditPropertyMap.Select(expression.ToString());

            if ((objectAuditPropertyMapRows != null) && (objectAuditPropertyMapRows.Length > 0))
            {
                expression.Remove(0, expression.Length);
                expression.Append(string.Format("Description in ("));
                for (int i = 0; i < objectAuditPropertyMapRows.Length; i++)
                {
                    if (i == 0)
                    {
                        expression.Append(string.Format("'{0}'",
                        EscapeFilterValue(objectAuditPropertyMapRows[i].ObjectAuditDescription)));
                    }
                    else
                    {
                        expression.Append(string.Format(", '{0}'",
                            EscapeFilterValue(objectAuditPropertyMapRows[i].ObjectAuditDescription)));
                    }
                }
                // The same restriction applies here: the row must match both the object id and one
                // of the type's descriptions.
                expression.Append(string.Format(") AND ObjectID = {0}", objectID));

                resultRows = (DataSetVi.ObjectAuditRow[])
                    dsVI.ObjectAudit.Select(expression.ToString());
            }

            return resultRows;
        }
    }
}
