/*
 * Fills a typed DataSetVi with object, property, connector, date, history, audit, chain and
 * performance rows. The data set is either one the caller supplies or a new empty one, and the
 * DataSet property exposes it. Object and connector keys go through
 * Utilities.RemoveBadForXmlSymbols before they are looked up or stored, so lookups and inserts use
 * the same cleaned form. The bool Add methods return false on a duplicate or on any exception,
 * while the void audit, chain and performance methods let exceptions reach the caller. The bulk
 * methods write straight into a table that is still empty and otherwise fall back to the
 * single-item methods, and typified property values land in IntValue or DateTimeValue through
 * TypifiedColumnsUtils.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataSetLib.DataSetModels;

namespace DataSets
{
public class DataSetCreator
{
	#region Constructors -- DataSetCreator

	/// <summary>
	/// Passes null, so the other constructor creates a fresh empty DataSetVi.
	/// </summary>
	public DataSetCreator() : this(null)
	{
	}

	/// <summary>
	/// A non-null dataSet is used as is, so every row added later goes into the caller's instance.
	/// </summary>
	public DataSetCreator(DataSetVi dataSet)
	{
		if (dataSet != null)
		{
			DataSet = dataSet; return;
		}
		DataSet = new DataSetVi();
	}

	#endregion

	#region Methods -- DataSetCreator

	/// <summary>
	/// Returns false when a row with the cleaned key is already present or when anything throws;
	/// type and value are stored exactly as given.
	/// </summary>
	public bool AddObject(string key, string type, string value)
	{
		// Cleaning before FindByKey makes the lookup match keys stored by the other Add methods,
		// which clean them the same way.
		key = Utilities.RemoveBadForXmlSymbols(key);
		try
		{
			DataSetVi.DataTableObjectsRow dtObjectsRow = DataSet.DataTableObjects.FindByKey(key);
			if (dtObjectsRow != null)
				return false;//already exists

            dtObjectsRow = DataSet.DataTableObjects.NewDataTableObjectsRow();
			dtObjectsRow["Key"] = key;
			dtObjectsRow["Type"] = type;
			dtObjectsRow["Value"] = value;

			DataSet.DataTableObjects.Rows.Add(dtObjectsRow);
		}
		catch (Exception)
		{
			return false; //assertion
		}
		return true;
	}

	/// <summary>
	/// Returns true once all items are processed; on the non-empty path the per-item AddObject
	/// results are ignored, so skipped duplicates still leave the result true.
	/// </summary>
	public bool AddObjects(IEnumerable<DataSetObject> objects)
	{
        try
		{
            //optimization
            if (DataSet.DataTableObjects.Count == 0) //if we have empty internal structure
            {
                // With an empty table each item is inserted directly, with no per-item existence
                // lookup; an exception on any row stops the loop and returns false, and rows added
                // before it stay in the table.
                foreach (var obj in objects)
                {
                    DataSetVi.DataTableObjectsRow dtObjectsRow = DataSet.DataTableObjects.NewDataTableObjectsRow();
                    dtObjectsRow["Key"] = Utilities.RemoveBadForXmlSymbols(obj.Key);
                    dtObjectsRow["Type"] = obj.Type;
                    dtObjectsRow["Value"] = obj.Value;

                    DataSet.DataTableObjects.Rows.Add(dtObjectsRow);
                }

                return true;
            }

            // Once the table has rows, each item goes through AddObject so keys already present
            // are skipped.
            foreach (var obj in objects)
			    AddObject(obj.Key, obj.Type, obj.Value);
        }
		catch (Exception)
		{
			return false; //assertion
		}
		return true;
	}

	/// <summary>
	/// Columns.Remove by name throws if a column is absent, and this method does not catch that.
	/// </summary>
	public void RemoveTypifiedColumns()
	{
		this.DataSet.DataTableProperties.Columns.Remove("IntValue");
		this.DataSet.DataTableProperties.Columns.Remove("DateTimeValue");
	}

	/// <summary>
	/// Shared worker for AddProperty, AddPropertyEx and the non-empty path of AddProperties. It
	/// returns false if the object already has a property with the same label (case-insensitive)
	/// and, when propKey is given, the same PropKey, whose value also compares equal. It also
	/// returns false for a null or empty propValue or on any exception.
	/// </summary>
	bool AddProperty_(string objectKey, int propertyId, string propKey, string propNameBase, string propName, string propValue, bool showInCallout,
                       bool fillTypifiedColumns, bool setPropertyIdToNegative)
	{   
        objectKey = Utilities.RemoveBadForXmlSymbols(objectKey);

		try
		{
			// objectRow is null when the key is not in the objects table; the ?. then gives null
			// aRows, the duplicate scan is skipped and the property is still added.
			DataSetVi.DataTableObjectsRow objectRow = DataSet.DataTableObjects.FindByKey(objectKey);

			DataSetVi.DataTablePropertiesRow[] aRows = (DataSetVi.DataTablePropertiesRow[])objectRow?.GetChildRows("DataTableObjects_DataTableProperties");

			if (aRows != null && aRows.Length > 0)
			foreach (var prop in aRows)
			{
                bool isEqual = false;
				if (string.Equals(prop.Label, propName, StringComparison.OrdinalIgnoreCase)) //Label == PropName
				{
                    // A null propKey matches any stored PropKey, so only the label and the value
                    // decide a duplicate.
                    bool take = false;
					if (propKey == null)
						take = true;
					else if (string.Equals(prop.PropKey, propKey, StringComparison.OrdinalIgnoreCase))
						take = true;

					if (take)
					{
						// Typified inserts compare on the parsed typed value rather than the Value
						// text, matching how DoFillTypifiedColumns stores it.
						if (fillTypifiedColumns)
						{
							isEqual = IsFieldValueEqualTo(propertyId, propValue, prop);
						}
						else
						{
							isEqual = string.Equals(prop.Value, propValue, StringComparison.Ordinal);
						}
					}
				}

				if (isEqual)
					return false;  //already exists
			}

			if (!String.IsNullOrEmpty(propValue)) //empty property no makes any sense
			{
				DataSetVi.DataTablePropertiesRow propRow = DataSet.DataTableProperties.NewDataTablePropertiesRow();
				// The id comes from the current row count plus one, e.g. with 3 rows present the
				// new row is named Property_4.
				string idName = "Property_" + (DataSet.DataTableProperties.Count + 1);

                // Columns are set by position: 0 id name, 1 object key, 2 PropKey, 3 base name, 4
                // name, 5 value, 6 callout flag, 7 property id, so this order must follow the
                // table's column order.
                propRow[0] = idName;
                propRow[1] = objectKey;
                propRow[2] = propKey;
                propRow[3] = propNameBase;
                propRow[4] = propName;
				propRow[6] = showInCallout;
				// Even when -1 is stored, the type lookup in DoFillTypifiedColumns still uses the
				// real propertyId.
				propRow[7] = setPropertyIdToNegative ? -1 : propertyId;

				// On this path column 5 is not set directly; a value column is written only inside
				// DoFillTypifiedColumns.
				if (fillTypifiedColumns)
				{
					//property will be added in an internal method. There are some situations when looking for column by name may fail.
					DoFillTypifiedColumns(propertyId, propName, propValue, propRow);
				}
				else
				{
                    propRow[5] = propValue;
				}

				DataSet.DataTableProperties.Rows.Add(propRow);
			}
			else 
				return false;
		}
		catch (Exception)
		{
			return false;//assertion
		}
		return true;
	}

    /// <summary>
    /// Mirrors AddObjects: an empty table gets rows written directly with sequential Property_n ids
    /// and no base name, skipping empty values; otherwise each item goes through AddProperty_ with
    /// untyped comparison.
    /// </summary>
    public bool AddProperties(IEnumerable<DataSetProperty> properties)
    {
        try
        {
            //optimization
            if (DataSet.DataTableProperties.Count == 0) //if we have empty internal structure
            {
                // counter advances only for rows actually added, so ids stay consecutive, e.g.
                // values "a", "", "b" give Property_1 and Property_2.
                int counter = 1;
                foreach (var prop in properties)
                {
                    if (!String.IsNullOrEmpty(prop.PropertyValue)) //empty property no makes any sense
                    {
                        DataSetVi.DataTablePropertiesRow propRow = DataSet.DataTableProperties.NewDataTablePropertiesRow();

                        propRow[0] = "Property_" + counter;
                        propRow[1] = Utilities.RemoveBadForXmlSymbols(prop.ObjectKey);
                        propRow[2] = prop.PropertyKey;
                        propRow[3] = null;
                        propRow[5] = prop.PropertyValue;
                        propRow[4] = prop.PropertyName;
                        propRow[6] = prop.ShowInCallout;
                        propRow[7] = prop.PropertyId;

                        DataSet.DataTableProperties.Rows.Add(propRow);
                        counter++;
                    }
                }

                return true;
            }

            // Per-item results are ignored, so duplicates and empty values are skipped without
            // changing the true result.
            foreach (var prop in properties)
                AddProperty_(prop.ObjectKey, prop.PropertyId, prop.PropertyKey, null, prop.PropertyName, prop.PropertyValue, prop.ShowInCallout, false, false);
        }
        catch
        {
            return false; //assertion
        }

        return true;
    }

    /// <summary>
    /// Compares typified DataRow with value and type in required by protertyId way. Does it in straight since property type
    /// could not be changed during one script execution
    /// </summary>
    static bool IsFieldValueEqualTo(int propertyId, string strValue, DataSetVi.DataTablePropertiesRow propRow)
	{
		bool res = false;
        var propertyDataType = TypifiedColumnsUtils.GetPropertyDataType(propertyId);

        // A string that fails to parse leaves res false, so it never counts as a duplicate.
        switch (propertyDataType)
		{
			case ValueDataTypes.IntType:
			case ValueDataTypes.SizeType:
                {
                    // A size value is stored in IntValue, so the stored row must map to the same
                    // type to be compared here.
                    if (TypifiedColumnsUtils.GetPropertyDataType(propRow.PropertyID) != propertyDataType)
                        break;

                    long iValue;
                    bool parsed = propertyDataType == ValueDataTypes.SizeType
                        ? TypifiedColumnsUtils.GetBytesFromSizeString(strValue, out iValue)
                        : TypifiedColumnsUtils.GetLongFromString(strValue, out iValue);
                    if (parsed)
                    {
                        res = propRow.IntValue == iValue;
                    }
                } break;

            case ValueDataTypes.DateTimeType:
                {
                    // The stored row's id must also map to DateTimeType; otherwise DateTimeValue
                    // is not read and res stays false.
                    if (TypifiedColumnsUtils.GetPropertyDataType(propRow.PropertyID) != ValueDataTypes.DateTimeType)
                        break;

                    DateTime dateTime;
                    if (TypifiedColumnsUtils.GetDateTimeFromString(strValue, out dateTime) == TypifiedColumnsUtils.GetDateTimeStatuses.Success)
                    {
                        res = propRow.DateTimeValue == dateTime;
                    }
                } break;

            default:
                // Types other than int, size and date-time compare the Value text exactly and
                // case-sensitively.
                res = string.Equals(propRow.Value, strValue, StringComparison.Ordinal);
                break;
		}

		return res;
	}

	/// <summary>
	/// Depending on propertyId finds property type and assigns value in required by protertyId way
	/// </summary>
	private static void DoFillTypifiedColumns(int propertyId, string propName, string propValue, DataSetVi.DataTablePropertiesRow propertiesRow)
	{
		// For int, size and date-time types, a "Not set" value or a failed parse returns without
		// writing any value column, so the row is added with no value set by this method.
		switch (TypifiedColumnsUtils.GetPropertyDataType(propertyId))
		{
			case ValueDataTypes.IntType:
				{
					var value = propValue != "Not set";
					long iValue;
					if (value && TypifiedColumnsUtils.GetLongFromString(propValue, out iValue))
					{
						propertiesRow.IntValue = iValue;
						return;
					}
				}
				break;

			case ValueDataTypes.DateTimeType:
				{
					if (propValue != "Not set")
					{
						DateTime dateTimeValue;
						switch (TypifiedColumnsUtils.GetDateTimeFromString(propValue, out dateTimeValue))
						{
							// Failed and OutOfRange both just break, leaving DateTimeValue unset.
							case TypifiedColumnsUtils.GetDateTimeStatuses.Failed:
								break;

							case TypifiedColumnsUtils.GetDateTimeStatuses.OutOfRange:
								break;

							case TypifiedColumnsUtils.GetDateTimeStatuses.Success:
								propertiesRow.DateTimeValue = dateTimeValue;
								return;
						}
					}
				}
				break;
			case ValueDataTypes.SizeType:
				{
					var value = propValue != "Not set";
					long iValue;
					// The size string becomes a byte count stored in IntValue, the same column
					// IsFieldValueEqualTo reads for sizes.
					if (value && TypifiedColumnsUtils.GetBytesFromSizeString(propValue, out iValue))
					{
						propertiesRow.IntValue = iValue;
						return;
					}
				}
				break;

			default:
			    propertiesRow.Value = propValue;
			    break;
		}
	}

	/// <summary>
	/// Typified entry point: compares and stores by data type, and can store -1 as the property id.
	/// </summary>
	public bool AddPropertyEx(string objectKey, int propertyId, string propKey, string propNameBase, string propName, string propValue, bool showInCallout, bool setPropertyIdToNegative)
	{
		return AddProperty_(objectKey, propertyId, propKey, propNameBase, propName, propValue, showInCallout, true, setPropertyIdToNegative);
	}

	/// <summary>
	/// Untyped add that keeps a PropKey but no base name.
	/// </summary>
	public bool AddProperty(string objectKey, int propertyId, string propKey, string propName, string propValue, bool showInCallout)
	{
		return AddProperty_(objectKey, propertyId, propKey, null, propName, propValue, showInCallout, false, false);
	}

    /// <summary>
    /// Untyped add without PropKey; the null key makes any existing property with the same label
    /// and value count as a duplicate.
    /// </summary>
    public bool AddProperty(string objectKey, int propertyId, string propName, string propValue, bool showInCallout)
    {
        return AddProperty_(objectKey, propertyId, null, null, propName, propValue, showInCallout, false, false);
    }

	/// <summary>
	/// A connector with the same cleaned parent key, child key and type counts as existing whatever
	/// its purpose.
	/// </summary>
	public bool AddConnectorEx(string parentKey, string childKey, string sType, string purpose)
	{
		parentKey = Utilities.RemoveBadForXmlSymbols(parentKey);
		childKey = Utilities.RemoveBadForXmlSymbols(childKey);
		// Escaping is needed because the values sit inside single-quoted literals of a
		// DataTable.Select filter expression.
		string strFind = "Key='" + EscapeFilterValue(parentKey) + "' AND ChildKey='" + EscapeFilterValue(childKey) + "' AND Type='" + EscapeFilterValue(sType) + "'";
		try
		{
			DataRow[] conns = DataSet.DataTableConnectors.Select(strFind);
			if (conns.Length > 0)
				return false;    //already exists

			DataSetVi.DataTableConnectorsRow connRow = DataSet.DataTableConnectors.NewDataTableConnectorsRow();

			connRow.Key = parentKey;
			connRow.ChildKey = childKey;
			connRow.Type = sType;

			connRow.Purpose = purpose;

			DataSet.DataTableConnectors.AddDataTableConnectorsRow(connRow);
		}
		catch (Exception)
		{
			return false; //assertion
		}
		return true;
	}

	public bool AddConnector(string parentKey, string childKey, string type)
	{
		// Same matching as AddConnectorEx, but Purpose is stored as an empty string.
		parentKey = Utilities.RemoveBadForXmlSymbols(parentKey);
		childKey = Utilities.RemoveBadForXmlSymbols(childKey);
		string strFind = "Key='" + EscapeFilterValue(parentKey) + "' AND ChildKey='" + EscapeFilterValue(childKey) + "' AND Type='" + EscapeFilterValue(type) + "'";

		try
		{
			DataRow[] conns = DataSet.DataTableConnectors.Select(strFind);
			if (conns.Length > 0)
				return false;    //already exists

			DataSetVi.DataTableConnectorsRow connRow = DataSet.DataTableConnectors.NewDataTableConnectorsRow();

			connRow.Key = parentKey;
			connRow.ChildKey = childKey;
			connRow.Type = type;
			connRow.Purpose = string.Empty;

			DataSet.DataTableConnectors.AddDataTableConnectorsRow(connRow);
		}
		catch (Exception)
		{
			return false; //assertion
		}

		return true;
	}

	/// <summary>
	/// Doubles single quotes for filter literals, e.g. a'b becomes a''b; null stays null.
	/// </summary>
	static string EscapeFilterValue(string value)
	{
		return value?.Replace("'", "''");
	}

	/// <summary>
	/// Empty table: rows are added directly with cleaned keys and no existence lookup; otherwise
	/// each item goes through AddConnector, whose result is ignored.
	/// </summary>
	public bool AddConnectors(IEnumerable<DataSetConnector> connectors)
	{
		try
		{
            //optimization
            if (DataSet.DataTableConnectors.Count == 0) //if we have empty internal structure
            {
                foreach (var connector in connectors)
                {
                    DataSetVi.DataTableConnectorsRow connRow = DataSet.DataTableConnectors.NewDataTableConnectorsRow();

                    connRow.Key = Utilities.RemoveBadForXmlSymbols(connector.ParentKey);
                    connRow.ChildKey = Utilities.RemoveBadForXmlSymbols(connector.ChildKey);
                    connRow.Type = connector.Type;
                    connRow.Purpose = string.Empty;

                    DataSet.DataTableConnectors.Rows.Add(connRow);
                }

                return true;
            }

            foreach (var connector in connectors)
                this.AddConnector(connector.ParentKey, connector.ChildKey, connector.Type);
		}
		catch (Exception)
		{
			return false; //assertion
		}

		return true;
	}

	/// <summary>
	/// Adds without a duplicate check; any exception from the table returns false.
	/// </summary>
	public bool AddDate(int id, DateTime date)
	{
		try
		{
			DataSetVi.DataTableDatesRow dateRow = DataSet.DataTableDates.NewDataTableDatesRow();
			dateRow.ID = id;
			dateRow.Date = date;
			DataSet.DataTableDates.AddDataTableDatesRow(dateRow);
		}
		catch (Exception)
		{
			return false; //assertion
		}

		return true;
	}

    /// <summary>
    /// Only ObjectKey is cleaned; the other fields are stored as given, with no duplicate check.
    /// </summary>
    public bool AddObjectHistory(int id, string objectKey, string type, int creationId, int deletionId, string objectName)
    {
        try
        {
            DataSetVi.DataTableObjectsHistoryRow objectHistoryRow = DataSet.DataTableObjectsHistory.NewDataTableObjectsHistoryRow();
            objectHistoryRow.ID = id;
            objectHistoryRow.ObjectKey = Utilities.RemoveBadForXmlSymbols(objectKey);
            objectHistoryRow.Type = type;
            objectHistoryRow.CreationID = creationId;
            objectHistoryRow.DeletionID = deletionId;
            objectHistoryRow.Name = objectName;
            DataSet.DataTableObjectsHistory.AddDataTableObjectsHistoryRow(objectHistoryRow);
        }
        catch (Exception)
        {
            return false; //assertion
        }

        return true;
    }

	/// <summary>
	/// A null or empty value returns false before the table is touched.
	/// </summary>
	public bool AddPropertyHistory(long id, int objectid, string propKey, int creationId, int modificationId, bool isDeleted, int propertyId, string reportname, string reportnameSuff, string value, int? parentId)
	{
		if (String.IsNullOrEmpty(value))
			return false; //empty property no makes any sense

		try
		{
			DataSetVi.DataTablePropertiesHistoryRow propHistoryRow = DataSet.DataTablePropertiesHistory.NewDataTablePropertiesHistoryRow();
			propHistoryRow.ID = id;
			propHistoryRow.ObjectID = objectid;
			propHistoryRow.PropKey = Utilities.RemoveBadForXmlSymbols(propKey);
			propHistoryRow.CreationID = creationId;
			propHistoryRow.ModificationID = modificationId;
			propHistoryRow.IsDeleted = isDeleted;
			propHistoryRow.PropertyID = propertyId;
			propHistoryRow.ReportName = reportname;
			propHistoryRow.ReportNameSuffix = reportnameSuff;
			propHistoryRow.Value = value;
            // When parentId is null, ParentID is left unset on the row.
            if (parentId != null)
			    propHistoryRow.ParentID = (int)parentId;

			DataSet.DataTablePropertiesHistory.AddDataTablePropertiesHistoryRow(propHistoryRow);
		}
		catch (Exception)
		{
			return false; //assertion
		}
		return true;
	}

	#region Audit

	/// <summary>Adds Object Audit</summary>
	/// <param name="name">Name of object audit record: 'Last logon', 'Last logoff', 'Inserted', 'Deleted,' modified'</param>
	/// <param name="status">Status: 'accomplished'</param>
	public void AddObjectAudit(string name, string status, bool isEvent, string userBy, DateTime completeTime, string objectKey, string description, int objectId)
	{
		// No try/catch here, unlike the bool Add methods, so exceptions from the table reach the
		// caller.
		DataSetVi.ObjectAuditRow row = DataSet.ObjectAudit.NewObjectAuditRow();

		row.Name = name;
		row.Status = status;
		row.IsEvent = isEvent;
		row.UserBy = userBy;
		row.CompleteTime = completeTime;
		row.ObjectKey = Utilities.RemoveBadForXmlSymbols(objectKey);
		row.Description = description;
		row.ObjectID = objectId;

		DataSet.ObjectAudit.AddObjectAuditRow(row);
	}

	public void AddObjectAuditPropertyMap(int id, string objectAuditDescription, int propertyId, int objectTypeId)
	{
		// Stores the mapping as given, without a duplicate check or cleaning.
		DataSetVi.ObjectAuditPropertyMapRow row = DataSet.ObjectAuditPropertyMap.NewObjectAuditPropertyMapRow();
		row.ID = id;
		row.ObjectAuditDescription = objectAuditDescription;
		row.PropertyID = propertyId;
		row.ObjectTypeID = objectTypeId;

		DataSet.ObjectAuditPropertyMap.AddObjectAuditPropertyMapRow(row);
	}

	#endregion

	#region History chains

	/// <summary>
	/// Is used to store chain parent-child relationship
	/// </summary>
    public void AddChainRow(int id, int parentTypeId, int childTypeId)
	{
		// Stores the ids as given; exceptions reach the caller.
		var row = DataSet.Chain.NewChainRow();
		row.ChainID = id;
		row.ParentType = parentTypeId;
		row.ChildType = childTypeId;

		DataSet.Chain.AddChainRow(row);
	}

	public int AddObjectPerformance(string instance, string objectkey, int perfCounter)
	{
		// Only the object key is cleaned; instance and counter are stored as given.
		var row = DataSet.ObjectPerformance.NewObjectPerformanceRow();

		row.ObjectKey = Utilities.RemoveBadForXmlSymbols(objectkey);
		row.RerformanceCounter = perfCounter;
		row.Instance = instance;

		DataSet.ObjectPerformance.AddObjectPerformanceRow(row);

		// Id is read after the row is added, so any value the table assigns on add is what the
		// caller receives.
		return row.Id;
	}

	public void AddObjectPerformanceData(DateTime date, int interval, long value, int objectPerformance)
	{
		// Rows are stored as given, with no duplicate check.
		var row = DataSet.ObjectPerformanceData.NewObjectPerformanceDataRow();

		row.Date = date;
		row.Value = value;
		row.Interval = interval;
		row.ObjectPerformance = objectPerformance;

		DataSet.ObjectPerformanceData.AddObjectPerformanceDataRow(row);
	}

	#endregion

	#endregion

	#region Properties -- DataSetCreator

	/// <summary>
	/// Set only in the constructor, so it always refers to the same data set for the creator's
	/// lifetime.
	/// </summary>
	public DataSetVi DataSet { get; private set; }

	#endregion

	#region Fields -- DataSetCreator

    string _protectStr = string.Empty;

	#endregion
}
}//namespace DataSets
