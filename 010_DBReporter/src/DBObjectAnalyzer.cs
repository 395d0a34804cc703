/*
 * Sorts collected objects and their properties into added, modified and deleted sets by comparing
 * them with what is already stored. GatherObjects splits collected objects by whether their key is
 * in the stored dictionary. It records each handled key in lsDBAllObjects so that a key is
 * processed once, and it strikes the key from the stored-key list, so the keys left there were not
 * collected. GatherProperties pairs each collected property with a stored one through
 * MatchProperty. It removes each matched stored row, so the rows left over are the deletion
 * candidates.
 */
using DataSets;
using DBPrivate;
using System;
using System.Collections.Generic;

namespace DBReporter
{
    public static class DBObjectAnalyzer
    {
        /// <summary>
        /// Fills the caller's collections in place; a null dbObjects or vcObjects leaves them all
        /// untouched. An object found in dbObjects goes to vcModifiedObjects, and its stored
        /// counterpart goes to dbModifiedObjects at the same index, whether or not any property
        /// differs. Keys already in lsDBAllObjects, including repeats within vcObjects, are
        /// skipped.
        /// </summary>
        public static void GatherObjects(List<DBObject> vcObjects, Dictionary<string, DBObject> dbObjects,
              List<DBObject> vcAddedObjects, List<DBObject> vcModifiedObjects, List<DBObject> dbModifiedObjects,
                Dictionary<string, ObjectRow> lsDBAllObjects, List<string> dbObjectKeysFromDB)
        {
            if (dbObjects == null || vcObjects == null)
            {
                return;
            }

            ObjectRow dbObjEmpty = null;

            foreach (DBObject vcObj in vcObjects)
            {
                if (dbObjects.ContainsKey(vcObj.ObjRow.ObjectKey))
                {
                    if (!lsDBAllObjects.ContainsKey(vcObj.ObjRow.ObjectKey))
                    {
                        vcModifiedObjects.Add(vcObj);
                        dbModifiedObjects.Add(dbObjects[vcObj.ObjRow.ObjectKey]);
                        lsDBAllObjects.Add(vcObj.ObjRow.ObjectKey, dbObjects[vcObj.ObjRow.ObjectKey].ObjRow);
                    }
                }
                else
                {
                    if (!lsDBAllObjects.ContainsKey(vcObj.ObjRow.ObjectKey))
                    {
                        vcAddedObjects.Add(vcObj);
                        // Added objects get a placeholder stored row with ID -1 that copies key,
                        // name and type, so lsDBAllObjects holds an entry for every handled key.
                        dbObjEmpty = new ObjectRow();
                        dbObjEmpty.ID = -1;
                        dbObjEmpty.ObjectKey = vcObj.ObjRow.ObjectKey;
                        dbObjEmpty.Name = vcObj.ObjRow.Name;
                        dbObjEmpty.ObjectType = vcObj.ObjRow.ObjectType;
                        lsDBAllObjects.Add(vcObj.ObjRow.ObjectKey, dbObjEmpty);
                    }
                }
                // This runs for every collected object, including skipped duplicates; List.Remove
                // does nothing for an absent key and removes only the first match.
                dbObjectKeysFromDB.Remove(vcObj.ObjRow.ObjectKey);
            }
        }

        /// <summary>
        /// Links match on value and property ID alone and return the first such row or null.
        /// </summary>
        public static ObjectPropertyRow MatchLink_(List<ObjectPropertyRow> PropertyRows, ObjectPropertyRow vcPropRow)
        {
            return PropertyRows.Find(delegate (ObjectPropertyRow prop)
            {
                return prop.Value == vcPropRow.Value && prop.PropertyID == vcPropRow.PropertyID;
            });
        }

        /// <summary>
        /// With a null PropKey, every row with the same property ID is a candidate; otherwise only
        /// rows with the same non-null key and ID are, and an empty key yields null. A single
        /// candidate is returned even if its value differs, which lets the caller report it as
        /// modified. Several candidates are narrowed by equal value, which may give null.
        /// </summary>
        private static ObjectPropertyRow MatchProperty_(List<ObjectPropertyRow> PropertyRows, ObjectPropertyRow vcPropRow)
        {
            List<ObjectPropertyRow> props = new List<ObjectPropertyRow>();
            if (vcPropRow.PropKey.SafeIsNotNull())
            {
                if (!string.IsNullOrEmpty(vcPropRow.PropKey))
                {
                    props = PropertyRows.FindAll((prop) => prop.PropKey.SafeIsNotNull() && prop.PropKey == vcPropRow.PropKey && prop.PropertyID == vcPropRow.PropertyID);
                }
            }
            else
            {
                props = PropertyRows.FindAll((prop) => prop.PropertyID == vcPropRow.PropertyID);
            }

            if (props.Count > 0)
            {
                if (props.Count == 1)
                {
                    return props[0];
                }
                else
                {
                    return props.Find(delegate (ObjectPropertyRow prop)
                    {
                        return prop.Value == vcPropRow.Value && prop.PropertyID == vcPropRow.PropertyID;
                    });
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// An ID with no registered name throws InvalidOperationException instead of being treated
        /// as an added property.
        /// </summary>
        public static ObjectPropertyRow MatchProperty(List<ObjectPropertyRow> PropertyRows, ObjectPropertyRow vcPropRow)
        {
            string propName = PropertyInfo.Instance.GetPropNameById(vcPropRow.PropertyID);
            if (string.IsNullOrEmpty(propName))
            {
                throw new InvalidOperationException("Failed mathing properties because unable to get property name by id: '" + vcPropRow.PropertyID.ToString() + "'.");
            }

            if (PropertyInfo.IsLink(propName))
            {
                return MatchLink_(PropertyRows, vcPropRow);
            }
            else
            {
                return MatchProperty_(PropertyRows, vcPropRow);
            }
        }

        /// <summary>
        /// A matched row whose value differs adds a pair at equal indexes to vcModifiedProps and
        /// dbModifiedProps; an unmatched collected row goes to vcAddedProps.
        /// </summary>
        public static void GatherProperties(DBObject vcObj, DBObject dbObj, out List<ObjectPropertyRow> vcAddedProps, out List<ObjectPropertyRow> vcModifiedProps
            , out List<ObjectPropertyRow> dbModifiedProps, out List<ObjectPropertyRow> dbDeletedProps)
        {
            vcAddedProps = new List<ObjectPropertyRow>();
            vcModifiedProps = new List<ObjectPropertyRow>();
            dbModifiedProps = new List<ObjectPropertyRow>();
            dbDeletedProps = new List<ObjectPropertyRow>();
            foreach (ObjectPropertyRow vcPropRow in vcObj.PropertyRows)
            {
                ObjectPropertyRow dbPropRow = MatchProperty(dbObj.PropertyRows, vcPropRow);
                if (dbPropRow.SafeIsNotNull())
                {
                    if (!IsPropertyValuesEquals(dbPropRow, vcPropRow))
                    {
                        vcModifiedProps.Add(vcPropRow);
                        dbModifiedProps.Add(dbPropRow);
                    }
                    // This mutates the caller's dbObj, so a stored row cannot match twice and
                    // dbObj afterwards holds only unmatched rows.
                    dbObj.PropertyRows.Remove(dbPropRow);
                }
                else
                {
                    vcAddedProps.Add(vcPropRow);
                }
            }

            // Leftover rows count as deleted only if they are not already flagged deleted, their
            // ID is below VIPropType.Containsid, and the property is not aggregate.
            foreach (ObjectPropertyRow dbPropRow in dbObj.PropertyRows)
            {
                if (dbPropRow.IsDeleted)
                {
                    continue;
                }
                if (dbPropRow.PropertyID < (int)VIPropType.Containsid && !DataSetViProp.GetProp((VIPropType)dbPropRow.PropertyID).IsAggregate)
                {
                    dbDeletedProps.Add(dbPropRow);
                }
            }
        }

        /// <summary>
        /// Compares by the data type of the stored property's ID: dates within one second, Int and
        /// Long both on IntValue, and anything else as strings.
        /// </summary>
        private static bool IsPropertyValuesEquals(ObjectPropertyRow dbProp, ObjectPropertyRow vcPropRow)
        {
            ValueDataTypes odt1 = TypifiedColumnsUtils.GetPropertyDataType(dbProp.PropertyID);
            switch (odt1)
            {
                case ValueDataTypes.Date:
                    // When either date is missing, they are equal only if both dates are
                    // missing. A stored date with no collected date counts as changed.
                    if (!vcPropRow.DateTimeValue.HasValue || !dbProp.DateTimeValue.HasValue)
                    {
                        return dbProp.DateTimeValue.HasValue == vcPropRow.DateTimeValue.HasValue;
                    }
                    else
                    {
                        //1 secound difference is possible when comparing SQL to C# dates
                        return Math.Abs(dbProp.DateTimeValue.Value.Subtract(vcPropRow.DateTimeValue.Value).Ticks) <
                              new TimeSpan(0, 0, 1).Ticks;
                    }
                case ValueDataTypes.Int:
                    return dbProp.IntValue == vcPropRow.IntValue;
                case ValueDataTypes.Long:
                    return dbProp.IntValue == vcPropRow.IntValue;
                default:
                    return dbProp.Value == (vcPropRow.Value == null || vcPropRow.Value == null ? null : vcPropRow.Value);
            }
        }
    }
}
