/*
 * Collects inventory objects, their typed property rows and child-to-parent links in memory, then
 * hands them back as lists and lookups. Every add passes keys through
 * Utilities.RemoveBadForXmlSymbols, so later lookups must use the same cleaned key. AddObject has
 * to run before any property is added for that key, because mDSCreatorAddProperty_ drops
 * properties of unknown objects. The AddProperty and AddPropertyEx overloads build a display name
 * from DataSetViProp and all end in mDSCreatorAddProperty_, which skips duplicates and fills typed
 * columns. Links sit in a separate case-insensitive map keyed by child key, and AddLinkProperty
 * can be told to skip some parent keys.
 */
using System;
using System.Collections.Generic;


namespace DataSets
{
    public class DataCreator
    {
        /// <summary>
        /// Objects keyed by cleaned object key; the default comparer is ordinal and case-sensitive,
        /// unlike _links.
        /// </summary>
        private readonly Dictionary<string, DBObject> _infrastructureObjects;
        /// <summary>
        /// Maps a cleaned child key to its link rows; each row holds a parent key in Value and the
        /// link kind in PropertyID, and lookups ignore case.
        /// </summary>
        private readonly IDictionary<string, List<ObjectPropertyRow>> _links;
        /// <summary>
        /// Cleaned parent keys whose links AddLinkProperty refuses; the list is searched linearly.
        /// </summary>
        private readonly List<String> _ignoredObjects = new List<String>();


        /// <summary>
        /// Stores the cleaned form, which is the form AddLinkProperty compares its parent key
        /// against.
        /// </summary>
        public void AddIgnoredObject(string objectKey)
        {
            _ignoredObjects.Add(Utilities.RemoveBadForXmlSymbols(objectKey));
        }


        /// <summary>
        /// Membership test against the cleaned keys stored by AddIgnoredObject, with objKey
        /// compared exactly as passed.
        /// </summary>
        public bool IsIgnored(string objKey)
        {
            return _ignoredObjects.Contains(objKey);
        }


        public DataCreator()
        {
            _infrastructureObjects = new Dictionary<string, DBObject>();
            _links = new Dictionary<string, List<ObjectPropertyRow>>(StringComparer.OrdinalIgnoreCase);
            
        }


        public void AddObject(string objectKey, VIObjectType objectType, string name)
        {
            objectKey = Utilities.RemoveBadForXmlSymbols(objectKey);
            // A second AddObject with the same cleaned key is ignored, so the first name and type
            // are kept and existing property rows stay as they are.
            if (!_infrastructureObjects.ContainsKey(objectKey))
            {
                // The nested initializer sets fields on the ObjRow instance that DBObject already
                // holds rather than assigning a new row; the IDs start at -1 and nothing in this
                // class changes them.
                var newObj = new DBObject { ObjRow = { CreationID = -1, DeletionID = -1, ID = -1, Name = name, ObjectKey = objectKey, ObjectType = objectType } };
                _infrastructureObjects.Add(objectKey, newObj);
            }
        }


        public void AddPropertyEx(string objectKey, string propKey, VIPropType propTyp, int propIndex, string propValue, bool showInCallout)
        {
            // The index is turned into text, so index 0 still adds a suffix, for example "Disk 0".
            AddPropertyEx(objectKey, propKey, propTyp, propIndex.ToString(), propValue, showInCallout);
        }


        private void AddPropertyEx(string objectKey, string propKey, VIPropType propTyp, string propIndex, string propValue, bool showInCallout)
        {
            // GetProp supplies NameBase and the ReportName that the display label starts from.
            var viProp = DataSetViProp.GetProp(propTyp);
            string extraName = viProp.ReportName;
            // A null or empty index adds nothing; for example ReportName "Disk", index "2" and
            // suffix "(GB)" give "Disk 2 (GB)".
            if (!string.IsNullOrEmpty(propIndex))
            {
                extraName = extraName + " " + propIndex;
            }

            if (!string.IsNullOrEmpty(viProp.ReportNameSuffix))
            {
                extraName = extraName + " " + viProp.ReportNameSuffix;
            }

            // fillTypifiedColumns is passed as true, so values are parsed into typed columns and
            // duplicates are found by typed comparison.
            mDSCreatorAddProperty_(objectKey, (int)propTyp, propKey, viProp.NameBase, extraName, propValue, showInCallout, true);
        }


        public void AddPropertyEx(string objectKey, string propKey, VIPropType propTyp, string propValue, bool showInCallout)
        {
            // The named null index picks the private string overload and leaves out the index
            // suffix.
            AddPropertyEx(objectKey, propKey, propTyp, propIndex: null, propValue, showInCallout);
        }


        /// <summary>
        /// The two forms below keep the property out of the callout, as AddProperty(key, type, value) does.
        /// </summary>
        public void AddPropertyEx(string objectKey, string propKey, VIPropType propTyp, string propValue)
        {
            AddPropertyEx(objectKey, propKey, propTyp, propValue, false);
        }


        public void AddPropertyEx(string objectKey, string propKey, VIPropType propTyp, int propIndex, string propValue)
        {
            AddPropertyEx(objectKey, propKey, propTyp, propIndex, propValue, false);
        }
        

        public void AddProperty(string key, VIPropType type, string value)
        {
            AddProperty(key, type, value, false);
        }

        public void AddProperty(string objectKey, VIPropType propTyp, string propValue, bool showInCallout)
        {
            var viProp = DataSetViProp.GetProp(propTyp);
            // propKey is null here, so an existing row with this property ID and an equal value
            // counts as a duplicate, whatever its PropKey.
            mDSCreatorAddProperty_(objectKey, (int)propTyp, null, viProp.NameBase, viProp.ReportName, propValue, showInCallout, true);
        }

	
        /// <summary>
        /// Records that childKey has parentKey as a parent of the given kind; both keys are cleaned
        /// before they are checked or stored.
        /// </summary>
        public void AddLinkProperty(string parentKey, string childKey, VIPropType purposeTyp)
        {
            var improvedParentKey = Utilities.RemoveBadForXmlSymbols(parentKey);

            // Links from ignored parents are dropped before anything is stored.
            if (_ignoredObjects.Contains(improvedParentKey))
            {	
                return; 
            }
            int propertyId = (int)purposeTyp;
            
            string improvedChildKey = Utilities.RemoveBadForXmlSymbols(childKey);
            



            

            // TryGetValue ignores case, so child keys that differ only in case share one list.
            if (_links.TryGetValue(improvedChildKey, out var link))
            {
                // Each parent and kind pair is added once per child, but Value is compared
                // ordinally, so a parent key that differs only in case is added again.
                if (!link.Exists(l => l.Value.Equals(improvedParentKey) && l.PropertyID == propertyId))
                {
                    link.Add(new ObjectPropertyRow
                    {
                        PropertyID = propertyId,
                        ObjectKey = improvedChildKey,
                        Value = improvedParentKey
                    });
                }
            }
            else
            {
                
                var objectPropertyRow = new ObjectPropertyRow
                {
                    PropertyID = propertyId,
                    ObjectKey = improvedChildKey,
                    Value = improvedParentKey
                };

                var newLink = new List<ObjectPropertyRow>
                {
                    objectPropertyRow
                };


                // The key is lowercased on insert, and because the dictionary ignores case,
                // lookups in any casing still find it.
                _links.Add(objectPropertyRow.ObjectKey.ToLowerInvariant(), newLink);
            }
        }

        public void AddLinkProperty(string parentKey, string childKey, VIObjectType parentType, VIObjectType childType)
        {
            // The kind is the VIPropType member named "_LINK_" + parentType + "_"; Enum.Parse
            // throws ArgumentException when no such member exists, and this method does not catch
            // it.
            var purposeType = (VIPropType)Enum.Parse(typeof(VIPropType), LinkName(parentType.ToString()));
            AddLinkProperty(parentKey, childKey, purposeType);
        }


        /// <summary>
        /// Adds one property row to an existing object unless a matching row is already there;
        /// fillTypifiedColumns chooses between typed and plain-text storage and comparison.
        /// </summary>
        public void mDSCreatorAddProperty_(string objectKey, int propertyId, string propKey, string propNameBase, string propName, string propValue, bool showInCallout, bool fillTypifiedColumns)
        {
            objectKey = Utilities.RemoveBadForXmlSymbols(objectKey);

            try
            {
                // For these property kinds, escape sequences in the value are decoded before the
                // duplicate check and before storing.
                VIPropType[] toStripEscChr = {
                                 VIPropType.Name, VIPropType.Privilege_name, VIPropType.User_principal,
                                 VIPropType.HostFS_DiskName, VIPropType.Summary_SummaryName,
                                 VIPropType.DatastoreSummary_name, VIPropType.Role_label,
                                 VIPropType.diskName, VIPropType.iSCSI_Name
                };


                if (_infrastructureObjects.TryGetValue(objectKey, out var infrastructureObject))
                {
                    // PropertyIdMatch lets Array.Exists test an int ID against a VIPropType array.
                    PropertyIdMatch m = new PropertyIdMatch(propertyId );
                    if (Array.Exists(toStripEscChr, m.Equals))
                        propValue = Utilities.DecodeEscapeCharacters(propValue);


                    // With a null PropertyRows the check is skipped and the null-conditional Add
                    // below stores nothing.
                    if ((infrastructureObject.PropertyRows != null) &&
                        (infrastructureObject.PropertyRows.Count > 0))
                    {
                        foreach (var propRow in infrastructureObject.PropertyRows)
                        {
                            bool isMatchedPropKey = false;
                            if (propRow.PropertyID == propertyId)
                            {
                                bool isMatchedPropKey_ = false;
                                // A null propKey matches every row with this property ID;
                                // otherwise the keys must match ignoring case.
                                if (propKey == null)
                                {
                                    isMatchedPropKey_ = true;
                                }
                                else
                                {
                                    {
                                        if (String.Equals(propRow.PropKey, propKey,
                                            StringComparison.OrdinalIgnoreCase))
                                        {
                                            isMatchedPropKey_ = true;
                                        }
                                    }
                                }

                                if (isMatchedPropKey_)
                                {
                                    // The typed comparison matches int, size and date kinds by
                                    // parsed value and every other kind by ordinal text.
                                    if (fillTypifiedColumns)
                                    {
                                        isMatchedPropKey = IsFieldValueEqualTo(propertyId, propValue, propRow);
                                    }
                                    else
                                    {
                                        isMatchedPropKey = String.Equals(propRow.Value, propValue, StringComparison.Ordinal);
                                    }
                                }
                            }

                            // The first duplicate ends the call without adding or updating
                            // anything.
                            if (isMatchedPropKey) return;
                        }
                    }


                    // Null or empty values are never stored, yet they still go through the
                    // duplicate check above.
                    if (!string.IsNullOrEmpty(propValue))
                    {
                        var propertiesRow = new ObjectPropertyRow
                        {
                            ObjectKey = objectKey,
                            PropKey = propKey,
                            ShowInCallout = showInCallout,
                            PropertyID = propertyId
                        };
                        if (fillTypifiedColumns)
                        {
                            // In typed mode an int, size or date value that fails to parse leaves
                            // its column and Value unset, and the row is still added.
                            DoFillTypifiedColumns(propertyId, propName, propValue, propertiesRow);
                        }
                        else
                        {
                            propertiesRow.Value = propValue;
                        }

                        infrastructureObject.PropertyRows?.Add(propertiesRow);
                    }
                }
                else
                {
                    // The catch below swallows this, so a property for an unknown object is
                    // dropped without notice; exceptions from decoding or parsing are swallowed as
                    // well.
                    throw new InvalidOperationException("AddProperty: Object " + objectKey + " does not exist");
                }
            }
            catch (Exception)
            {
            }
        }


        private string LinkName(string keyName)
        {
            // Builds the VIPropType member name for a link kind, so "A" becomes "_LINK_A_".
            return "_LINK_" + keyName + "_";
        }



        /// <summary>
        /// Compares a new value with a stored row using the data type of the new property's ID; for
        /// int, size and date kinds, a row whose ID has another type never matches.
        /// </summary>
        private static bool IsFieldValueEqualTo(int propertyId, string strValue, ObjectPropertyRow propRow)
        {
            bool isMatchedPropKey_ = false;
            var valueDataType = TypifiedColumnsUtils.GetPropertyDataType(propertyId);
            switch (valueDataType)
            {
                case ValueDataTypes.IntType:
                    // Size and integer values both land in IntValue; each is compared only
                    // against rows of its own type.
                    if (TypifiedColumnsUtils.GetPropertyDataType(propRow.PropertyID) == ValueDataTypes.IntType
                        && TypifiedColumnsUtils.GetLongFromString(strValue, out var intValue))
                    {
                        isMatchedPropKey_ = (propRow.IntValue == intValue);
                    }

                    break;
                case ValueDataTypes.SizeType:
                    // Size strings are converted to bytes and compared with the stored IntValue.
                    if (TypifiedColumnsUtils.GetPropertyDataType(propRow.PropertyID) == ValueDataTypes.SizeType
                        && TypifiedColumnsUtils.GetBytesFromSizeString(strValue, out var sizeValue))
                    {
                        isMatchedPropKey_ = (propRow.IntValue == sizeValue);
                    }

                    break;
                case ValueDataTypes.DateTimeType:
                    // Only a Success parse can match, so a Failed or OutOfRange value never equals
                    // a stored date.
                    if (TypifiedColumnsUtils.GetPropertyDataType(propRow.PropertyID) == ValueDataTypes.DateTimeType
                        && TypifiedColumnsUtils.GetDateTimeFromString(strValue, out var dateTimeValue)
                        == TypifiedColumnsUtils.GetDateTimeStatuses.Success)
                    {
                        isMatchedPropKey_ = (propRow.DateTimeValue == dateTimeValue);
                    }

                    break;
                default:
                    // Any other type falls back to an ordinal comparison of the raw text.
                    isMatchedPropKey_ = String.Equals(propRow.Value, strValue, StringComparison.Ordinal);
                    break;
            }
            return isMatchedPropKey_;
        }



        /// <summary>
        /// Writes propValue into one column picked by the property's data type: IntValue for int
        /// and size kinds, DateTimeValue for dates, Value for the rest.
        /// </summary>
        private static void DoFillTypifiedColumns(int propertyId, string propName, string propValue, ObjectPropertyRow propertiesRow)
        {
            var valueDataType = TypifiedColumnsUtils.GetPropertyDataType(propertyId);
            switch (valueDataType)
            {
                case ValueDataTypes.IntType:
                    // The literal "Not set" and values that do not parse leave IntValue unset.
                    if (propValue != "Not set" && TypifiedColumnsUtils.GetLongFromString(propValue, out var intValue))
                    {
                        propertiesRow.IntValue = intValue;
                    }
                    break;
                case ValueDataTypes.DateTimeType:
                    if (propValue != "Not set")
                    {
                        var dateResult = TypifiedColumnsUtils.GetDateTimeFromString(propValue, out var dateTimeValue);
                        // Failed and OutOfRange leave DateTimeValue unset; only Success writes it.
                        switch (dateResult)
                        {
                            case TypifiedColumnsUtils.GetDateTimeStatuses.Failed:
                            case TypifiedColumnsUtils.GetDateTimeStatuses.OutOfRange:
                                break;
                            case TypifiedColumnsUtils.GetDateTimeStatuses.Success:
                                propertiesRow.DateTimeValue = dateTimeValue;
                                break;
                        }
                    }
                    break;
                case ValueDataTypes.SizeType:
                    if (propValue != "Not set" && TypifiedColumnsUtils.GetBytesFromSizeString(propValue, out var intSize))
                    {
                        propertiesRow.IntValue = intSize;
                    }

                    break;
                default:
                    propertiesRow.Value = propValue;
                    break;
            }

        }


        public void ClearObjects()
        {
            // Only objects are removed; links and ignored keys stay.
            _infrastructureObjects.Clear();
        }

        public void ClearLinks()
        {
            _links.Clear();
        }

        public void Clear()
        {
            // Ignored object keys are not cleared by either call.
            ClearObjects();
            ClearLinks();
        }

        
        public List<DBObject> GetObjects()
        {
            // The returned list is new, so adding or removing items leaves the dictionary alone,
            // but the DBObject instances in it are the ones held here.
            var objectsCopy = new List<DBObject>();

            var values = new DBObject[_infrastructureObjects.Values.Count];
            _infrastructureObjects.Values.CopyTo(values, 0);

            objectsCopy.AddRange(values);
            return objectsCopy;
        }


        public IDictionary<string, List<ObjectPropertyRow>> GetAllLinks()
        {
            // Returns the live dictionary rather than a copy, so changes made through it change
            // this instance's links.
            return _links;
        }


        public DBObject GetObjectByKey(string objectKey)
        {
            // The key is tried as given first and then in cleaned form; a null or empty key
            // returns null.
            if (!string.IsNullOrEmpty(objectKey))
            {
                if (_infrastructureObjects.ContainsKey(objectKey))
                {
                    return _infrastructureObjects[objectKey];
                }
                
                var objKey = Utilities.RemoveBadForXmlSymbols(objectKey);

                if (_infrastructureObjects.ContainsKey(objKey))
                {
                    return _infrastructureObjects[objKey];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the link rows for childKey whose kind matches parentType, with parent keys in
        /// Value; childKey is looked up as passed, ignoring case.
        /// </summary>
        public List<ObjectPropertyRow> GetParentKeys(string childKey, VIObjectType parentType)
        {
            List<ObjectPropertyRow> parentKeys;

            try
            {
                // When no link member exists for parentType, Enum.Parse throws ArgumentException,
                // which the catch below turns into an empty list.
                VIPropType linkType = (VIPropType)Enum.Parse(typeof(VIPropType), LinkName(parentType.ToString()));
                if (_links.TryGetValue(childKey, out var links))
                {
                    parentKeys = links.FindAll(pr => pr.PropertyID == (int)linkType);
                }
                else
                {
                    parentKeys = new List<ObjectPropertyRow>();
                }
            }
            catch (ArgumentException)
            {
                parentKeys = new List<ObjectPropertyRow>();
            }
            return parentKeys;
        }


        #region Directories
        public Dictionary<string, ObjectPropertyRow> GetFileDirectories_EvteTo()
        {

            // Path-like properties whose directories are gathered across all objects, one entry
            // per directory.
            VIPropType[] directoryTypes = {
                                     VIPropType.Vmx_File,
                                     VIPropType.logDirectory,
                                     VIPropType.suspendDirectory,
                                     VIPropType.snapshotDirectory,
                                     VIPropType.Vmdk_File,
                                     VIPropType.vmPathName,
                                     VIPropType.Location
            };
            return GetFileDirectories(directoryTypes);
        }


        public Dictionary<string, ObjectPropertyRow> GetFileDirectories_HyperV()
        {

            VIPropType[] directoryTypes = { };
            return GetFileDirectories(directoryTypes);
        }


        private Dictionary<String, ObjectPropertyRow> GetFileDirectories(VIPropType[] directoryTypes)
        {


            // Keys are lowercased directories, so paths that differ only in case fall into one
            // entry.
            var dirs = new Dictionary<String, ObjectPropertyRow>();
            foreach (var dbObj in _infrastructureObjects.Values)
            {
                foreach (var propWithPath in dbObj.PropertyRows)
                {
                    PropertyIdMatch m = new PropertyIdMatch(propWithPath.PropertyID);
                    if (Array.Exists(directoryTypes, m.Equals))
                    {
                        var workDir = Utilities.GetDirFromPath(propWithPath.Value).ToLowerInvariant();
                        // The first row seen for a directory is kept, and dictionary enumeration
                        // order decides which row comes first.
                        if (!dirs.ContainsKey(workDir))
                        {
                            dirs.Add(workDir, propWithPath);
                        }
                    }

                }
            }

            return dirs;
        }
        #endregion

    }

    /// <summary>
    /// Wraps an int property ID so that its Equals works as a Predicate&lt;VIPropType&gt; for
    /// Array.Exists.
    /// </summary>
    internal class PropertyIdMatch
    {
        readonly int _propertyId;
        public PropertyIdMatch(int propId)
        {
            _propertyId = propId;
        }

        public bool Equals(VIPropType propType)
        {
            return ( (int)propType == _propertyId);
        }
    }

}
