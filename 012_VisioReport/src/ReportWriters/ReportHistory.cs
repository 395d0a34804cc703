/*
 * Compares a history dataset of objects and their property rows across a range of sessions. It
 * records each object's changes as CMObject records and writes summary tables to an Excel XML
 * worksheet. AnalyzeDataSet first calls AnalyzeDates to fix the session range in Context. Each
 * object row then passes through location lookup, root and name assignment, property analysis and
 * action flagging, in that order, because action flagging reads the PropertyDetails that property
 * analysis fills. AnalyzeObjectByLocation adds the resulting flags to the per-root counters in
 * Context, and WriteObjectSummaryTable turns those counters into rows. The static fields are
 * shared by every call to these methods, and AnalyzeDataSet resets only the log builder and the
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CarlosAg.ExcelXmlWriter;
using System.Text;
using static ReportWriters.BusinessViewHelper;

using DataSets;

namespace ReportWriters
{
	internal static partial class ReportHistory
	{
        /// <summary>
        /// Collects one line per object that has no Location property. AnalyzeDataSet replaces it
        /// at the start of a run and hands its text to the logger in its finally block.
        /// </summary>
        private static System.Text.StringBuilder sbLogForLocationGetter = new System.Text.StringBuilder();
        /// <summary>
        /// IDs of objects already written to sbLogForLocationGetter, so repeated lookups of the
        /// same object, such as a root row checked once per analyzed object, add no second log
        /// line.
        /// </summary>
        private static List<int> objsWithoutLocation = new List<int>();
        /// <summary>
        /// Set after the first StrongTypingException. From then on GetLocationProperty skips the
        /// property scan and takes every location from DataSetHelper.
        /// </summary>
        private static bool oldVMR = false;
        
        /// <summary>
        /// Returns the object's location string. The first property row whose definition type is
        /// Location supplies the value, which gets a "&gt;VI" prefix, so a stored value "abc"
        /// yields "&gt;VIabc". With no such row, the location comes from DataSetHelper by
        /// ObjectKey, with "Virtual Infrastructure" shortened to "VI" and no prefix added.
        /// </summary>
        public static string GetLocationProperty(DataSetVi.DataTableObjectsHistoryRow historyObject)
		{
			// All history rows of this object, across every modification, in the order the typed
			// row returns them.
			DataSetVi.DataTablePropertiesHistoryRow[] lsPropsHistory = historyObject.GetDataTablePropertiesHistoryRows();
			string location = null;
            try
            {
                // Once oldVMR is set, the loop is skipped, location stays null and the helper
                // fallback below is always used.
                if (!oldVMR)
                {
                    foreach (DataSetVi.DataTablePropertiesHistoryRow historyProp in lsPropsHistory)
                    {
                        // Each history row is mapped back to its property definition so that its
                        // type can be checked.
                        DataSetViProp prop = DataSetViProp.GetProp(historyProp.PropertyID);
                        // An unknown PropertyID throws a plain Exception, which the
                        // StrongTypingException handler below does not catch. AnalyzeDataSet
                        // catches it, logs it and analyzes the object with an empty location.
                        if (prop == null)
                        {
                            StringBuilder msg = new StringBuilder();
                            msg.AppendLine("Can not get property.");
                            msg.AppendLine("PropertyID: " + historyProp.PropertyID.ToString());
                            msg.AppendLine("PropKey: " + historyProp.PropKey);
                            msg.AppendLine("ReportName: " + historyProp.ReportName);
                            msg.AppendLine("Object name: " + historyObject.Name);
                            throw new Exception(msg.ToString());
                        }

                        if (prop.Typ == DataSets.VIPropType.Location)
                        {
                            location = historyProp.Value;
                            // The first Location row found wins, even when later rows for the same
                            // property exist.
                            break;
                        }
                    }
                }
            }
            catch (StrongTypingException exc)
            {
                //VMR misses Location property so revert to the 7.0 method until it is fixed.
                Logger.LogException(exc);
                // Switches every later call to the helper path. No object is logged as lacking a
                // location after this point, because all of them would be.
                oldVMR = true;
            }
            if (location == null)
            {
                // Logs each object ID once and only while the property scan is still in use. The
                // log line holds the type, name and key separated by tabs.
                if (!objsWithoutLocation.Contains(historyObject.ID) && !oldVMR)
                {
                    objsWithoutLocation.Add(historyObject.ID);
                    sbLogForLocationGetter.AppendLine(historyObject.Type).Append('\t').Append(historyObject.Name).Append('\t').Append(historyObject.ObjectKey);
                }
                // The helper is built lazily from the dataset that owns the row and is reused
                // until AnalyzeDataSet clears it. A lookup outside AnalyzeDataSet would keep using
                // the helper built for the first dataset.
                if (dsHelper == null)
                {
                    dsHelper = new DataSetHelper();
                    dsHelper.Init(historyObject.Table.DataSet as DataSetVi);
                }
                // Fallback lookup by ObjectKey. Its result is used as is, apart from the
                // replacement on the next line.
                location = dsHelper.GetLocation(historyObject.ObjectKey);
                return location.Replace("Virtual Infrastructure", "VI");
            }

            // Only property-derived locations get the ">VI" prefix. AssignRootAndLocation compares
            // these strings by prefix, so roots and objects must come from the same path to match.
            return ">VI" + location;
        }

		// Analyze the Capacity Management object history and contstruct CMObject structure.
		// Then we can use CMObject to construct business view report.
		internal static void AnalyzeDataSet(DataSetVi dataset, Context theContext,
			List<CMObject> cmObjects, bool history)
		{
			// Must run before the loop, because AnalyzeObject reads MinSessionId and MaxSessionId
			// from the context that AnalyzeDates fills.
			AnalyzeDates(dataset, theContext);

			// get objects in VI root
			List<string> roots = GetRoots(dataset);

			// analyze object one by one			
            sbLogForLocationGetter = new StringBuilder();
            // Header line of the log that collects objects without a Location property during this
            // run.
            sbLogForLocationGetter.AppendLine("Objects without locations:");
            try
            {
                // Walks the object rows by index in table order. Each row yields exactly one
                // CMObject, even when its location lookup fails.
                for (int i = 0; i < dataset.DataTableObjectsHistory.Count; i++)
                {
                    DataSetVi.DataTableObjectsHistoryRow historyObjRow = dataset.DataTableObjectsHistory[i];
                    string location = "";

                    // Any failure of the location lookup is logged, and the object is still
                    // analyzed with an empty location. An empty location matches no root unless
                    // that root's own location is also empty.
                    try { location = GetLocationProperty(historyObjRow); }
                    catch (Exception exc) { Logger.LogException(exc); }
                    // roots is passed as the candidate root list that AssignRootAndLocation uses
                    // to pick this object's RootKey.
                    AnalyzeObject(historyObjRow, location, dataset, theContext, cmObjects, roots, history);
                }
            }
            finally
            {
                // Runs even when analysis throws. It drops the cached helper so that the next
                // dataset builds its own, and it flushes the collected log.
                dsHelper = null;
                Logger.LogString(sbLogForLocationGetter.ToString());
            }
        }

        /// <summary>
        /// Removes every VirtualMachine row whose properties do not hit all given categories. A
        /// property hits a category when its PropKey equals the category Name exactly and its Value
        /// is a key in that category's Groups. With two categories where only one is hit, the VM is
        /// removed. With an empty category list, no VM is removed, since 0 equals 0.
        /// </summary>
        public static void RemoveNotMatchingVMs(DataSetVi dataset, List<Category> categories)
        {
            List<DataRow> lsRowToRemove = new List<DataRow>();
            // The DataTable filter selects rows by the literal type text 'VirtualMachine'. Other
            // object types are never removed.
            foreach (DataRow row in dataset.DataTableObjectsHistory.Select("Type = 'VirtualMachine'"))
            {
                // All history rows of this VM are examined, so a value matching a group in any
                // version, old or current, counts as a hit.
                var frows = row.GetChildRows("DataTableObjectsHistory_DataTablePropertiesHistory");
                List<string> lsUsedCategoryNames = new List<string>();
                foreach (DataSetVi.DataTablePropertiesHistoryRow dspropRow in frows)
                {
                    // Rows without a PropKey cannot name a category and are skipped.
                    if (!dspropRow.IsPropKeyNull())
                    {
                        var curCategory = categories.FirstOrDefault(c => string.Equals(c.Name, dspropRow.PropKey, StringComparison.Ordinal));
                        // The name list counts each category at most once, so several matching
                        // rows for one category still add only one hit.
                        if (curCategory != null && curCategory.Groups.ContainsKey(dspropRow.Value) && !lsUsedCategoryNames.Contains(curCategory.Name))
                        {
                            lsUsedCategoryNames.Add(curCategory.Name);
                        }
                    }
                }

                // Categories are counted by distinct matched name, so the VM is kept only when
                // every category in the list has been hit.
                if (lsUsedCategoryNames.Count != categories.Count)
                {
                    lsRowToRemove.Add(row);
                }
            }

            // Rows are removed only after every VM has been checked, so removals never change the
            // set of rows being scanned.
            DataRow[] rtr = new DataRow[lsRowToRemove.Count];
            lsRowToRemove.CopyTo(rtr, 0);

            foreach (var row in rtr)
            {
                dataset.DataTableObjectsHistory.Rows.Remove(row);
            }
        }

        /// <summary>
		/// Gets all root objects from DataTableObjectTypeSummary
		/// </summary>
		/// <param name="dataset">DataSet</param>
		/// <returns>List with root object keys</returns>
		private static List<string> GetRoots(DataSetVi dataset)
		{
			// Returns null when the summary table is missing. Otherwise it returns the distinct
			// RootKey values in the order they first appear.
			List<string> roots = null;
			if (dataset.DataTableObjectTypeSummary != null)
			{
				// get roots list
				roots = new List<string>();
				// Contains on a list makes this quadratic in the number of summary rows, which
				// keeps the first-seen order of the keys.
				foreach (DataSetVi.DataTableObjectTypeSummaryRow summaryRow in dataset.DataTableObjectTypeSummary.Rows)
					if (!roots.Contains(summaryRow.RootKey)) roots.Add(summaryRow.RootKey);
			}
			return roots;
		}

        /// <summary>
        /// Cached location helper shared by GetLocationProperty calls. AnalyzeDataSet sets it back
        /// to null when it finishes.
        /// </summary>
        private static DataSetHelper dsHelper = null;

        /// <summary>
        /// Picks the root whose own location is a prefix of the object's location, then copies the
        /// location into both LocationName and LocationKey. Business view groups and categories are
        /// always placed under the fixed "_VI_" root.
        /// </summary>
        private static void AssignRootAndLocation(DataSetVi dataset,
			IReadOnlyList<string> roots, CMObject cmObject, string location)
        {
            if (cmObject == null)
            {
                throw new System.InvalidOperationException("Failed in assign root and location due to given cmObject reference is null.");
            }

            // With no roots, RootKey keeps the empty value that AnalyzeObject set.
            if (roots.Count > 0)
            {
                // Builds a DataTable filter such as ObjectKey in ('k1', 'o''k'), doubling single
                // quotes so keys containing them stay inside the quoted literal.
                string rootFilter = "ObjectKey in (" + string.Join(", ", roots.Select(r => "'" + r.Replace("'", "''") + "'")) + ")";
                DataSetVi.DataTableObjectsHistoryRow[] rootRows = dataset.DataTableObjectsHistory.Select(rootFilter) as DataSetVi.DataTableObjectsHistoryRow[];
                foreach (DataSetVi.DataTableObjectsHistoryRow rootRow in rootRows)
                {
                    // The root's location is computed the same way as the object's location, so
                    // both strings share the same prefix format.
                    string root = GetLocationProperty(rootRow);
                    // Uses the culture-sensitive StartsWith overload. The first matching root in
                    // the order of the selected rows wins, even when a longer, more specific root
                    // would also match.
                    if (location.StartsWith(root))
                    {
                        cmObject.RootKey = rootRow.ObjectKey;
                        cmObject.RootName = rootRow.Name;
                        break;
                    }
                }
            }

            // Key and name are the same location string. Code reading either one gets the same
            // value.
            cmObject.LocationName = location;
            cmObject.LocationKey = location;

            if (cmObject.HistoryObjectRow != null)
            {
                // Overrides any prefix match found above, so these two types always report the
                // virtual infrastructure root and the ">VI" location.
                if (cmObject.HistoryObjectRow.Type == "BV_Group" || cmObject.HistoryObjectRow.Type == "BV_Category")
                {
                    cmObject.RootKey = "_VI_";
                    cmObject.RootName = "Virtual Infrastructure";
                    cmObject.LocationName = cmObject.LocationKey = ">VI";
                }
            }
        }

        /// <summary>
        /// Sets Name_ to the value of the newest "name" property, or for Role objects the newest
        /// "label" or "name" property, compared by ModificationID. When neither exists, it falls
        /// back to ObjectKey. For a Role with name at modification 5 and label at 7, the label
        /// wins.
        /// </summary>
        internal static void AssignName(CMObject cmObject)
		{
            if (cmObject == null)
            {
                throw new System.InvalidOperationException("Failed in assign name due to given cmObject reference is null.");
            }

            // Reads every history version of the object's properties through the typed relation.
            DataSetVi.DataTablePropertiesHistoryRow[] historyProps = cmObject.HistoryObjectRow.GetChildRows("DataTableObjectsHistory_DataTablePropertiesHistory") as DataSetVi.DataTablePropertiesHistoryRow[];
            string name = null;
            // Starting at Int32.MinValue lets the first matching row always win the first
            // comparison.
            int curModId = Int32.MinValue;
            // ReportName is compared case-insensitively. A tie in ModificationID keeps the row
            // seen first, because the test is strictly less-than.
            foreach (DataSetVi.DataTablePropertiesHistoryRow prop in historyProps)
            {
                // A Role row whose ReportName is not "label" still falls through to the "name"
                // check below, so both kinds of rows compete on ModificationID for Roles.
                if (cmObject.HistoryObjectRow.Type == "Role" && String.Compare(prop.ReportName, "label", /*ignoreCase*/true) == 0)
                {
                    if (curModId < prop.ModificationID)
                    {
                        curModId = prop.ModificationID;
                        name = prop.Value;
                    }
                }
                else if (String.Compare(prop.ReportName, "name", /*ignoreCase*/true) == 0)
                {
                    if (curModId < prop.ModificationID)
                    {
                        curModId = prop.ModificationID;
                        name = prop.Value;
                    }
                }
            }

            // ObjectKey is used when no name or label row was found.
            cmObject.Name_ = name != null ? name : cmObject.HistoryObjectRow.ObjectKey;
        }
		
        /// <summary>
        /// Builds one CMObject for a history row and appends it to cmObjects. lsChildren is the
        /// list of candidate root keys.
        /// </summary>
        private static void AnalyzeObject(DataSetVi.DataTableObjectsHistoryRow historyObjRow,
			string location, DataSetVi dataset, Context context, 
			List<CMObject> cmObjects, List<string> lsChildren, bool history)
		{
            CMObject cmObject = new CMObject();
            cmObject.HistoryObjectRow = historyObjRow;
            if (cmObject.HistoryObjectRow != null) {
                // Seeds LastModificationID with the creation session, so the Math.Max in
                // AnalyzeObjectAction never reports a value older than creation.
                cmObject.LastModificationID = cmObject.HistoryObjectRow.CreationID;
            }
            // Empty RootKey is the value left when no root location prefixes this object's
            // location.
            cmObject.RootKey = "";

			// Assign root and location
            AssignRootAndLocation(dataset, lsChildren, cmObject, location);

			// Assign name
            AssignName(cmObject);

			// Analyze properties of this object
            AnalyzeObjectProperties_(dataset, context.MinSessionId, context.MaxSessionId, cmObject, history);

			// Analyze object action: deleted/added/modified/moved
            AnalyzeObjectAction(context.MinSessionId, context.MaxSessionId, dataset.DataTableDates, cmObject, history);
			// The object is added even when no property change and no action was detected.
			// Filtering by Action is left to later steps.
			cmObjects.Add(cmObject);
		}

        /// <summary>
        /// Sets the ObjectAction flags and the dates for one object. A session counts as in range
        /// when it lies in (startSessionID, endSessionID]. With start 10 and end 20, CreationID 12
        /// and DeletionID 18 give Added|Deleted. This relies on PropertyDetails already being
        /// filled by AnalyzeObjectProperties_.
        /// </summary>
        internal static void AnalyzeObjectAction(int startSessionID, int endSessionID, DataSetVi.DataTableDatesDataTable dates, CMObject cmObj, bool history)
        {
            // Outside history mode every object is reported only as Added, with no dates and no
            // property checks.
            if (!history)
            {
                cmObj.Action = CMObject.ObjectAction.Added;
                return;
            }

            // Reused for each date lookup below. A session ID missing from the dates table leaves
            // the matching date at its default value.
            DataSetVi.DataTableDatesRow dateRow = null;

            //check deleted
            if (cmObj.HistoryObjectRow.DeletionID > startSessionID && cmObj.HistoryObjectRow.DeletionID <= endSessionID)
            {
                // Flags are ORed onto a fresh CMObject whose Action starts at None, so deleted and
                // added can both be set.
                cmObj.Action |= CMObject.ObjectAction.Deleted;
                dateRow = dates.FindByID(cmObj.HistoryObjectRow.DeletionID);
                if (dateRow != null)
                {
                    cmObj.DeletionDate = dateRow.Date;
                }
            }

            //check added
            if (cmObj.HistoryObjectRow.CreationID > startSessionID && cmObj.HistoryObjectRow.CreationID <= endSessionID)
            {
                cmObj.Action |= CMObject.ObjectAction.Added;
                dateRow = dates.FindByID(cmObj.HistoryObjectRow.CreationID);
                if (dateRow != null)
                {
                    cmObj.CreationDate = dateRow.Date;
                }
            }

            // Used as a set of link property names already seen as added or deleted in range. A
            // second hit on the same name marks a move.
            Dictionary<string, bool> lsMovedPropName = new Dictionary<string, bool>();
            //check modified. Modified means: modified, moved, added props.
            for (int i = 0; i < cmObj.PropertyDetails.Count; i++)
            {
                // Free-space values on VM partitions never count as modifications.
                if (IsPropertyNeedSkip(cmObj, cmObj.PropertyDetails[i]))
                {
                    continue;
                }
                // Only property changes whose modification session lies in the analyzed range are
                // counted.
                bool ok = cmObj.PropertyDetails[i].ModificationID > startSessionID && cmObj.PropertyDetails[i].ModificationID <= endSessionID;

                bool isModify = cmObj.PropertyDetails[i].Action == CMObject.PropertyAction.modified;
                // An added property counts only when it was created after the object itself, so
                // properties that arrived with a newly created object do not mark it modified.
                bool isAdd = cmObj.PropertyDetails[i].Action == CMObject.PropertyAction.added &&
                             cmObj.PropertyDetails[i].CreationID > cmObj.HistoryObjectRow.CreationID;
                // A deleted property counts only when the object is still alive (DeletionID -1) or
                // the property was deleted before the object. Property deletions that came with
                // the object's own deletion are ignored.
                bool isDelete = cmObj.PropertyDetails[i].Action == CMObject.PropertyAction.deleted &&
                                (cmObj.HistoryObjectRow.DeletionID == -1 ||
                                 cmObj.PropertyDetails[i].ModificationID < cmObj.HistoryObjectRow.DeletionID);

                bool atLeastOnePropModified = isModify || isAdd || isDelete;
                if (ok && atLeastOnePropModified)
                {
                    cmObj.Action |= CMObject.ObjectAction.Modified;
                    // Counts qualifying property changes, not distinct properties. A property
                    // changed in two sessions adds two.
                    cmObj.ModificationsCount++;

                    //get moved
                    if (cmObj.PropertyDetails[i].IsLink())
                    {
                        // A link that was both deleted and added under the same Name_ in range is
                        // read as the object moving to a new parent.
                        if (cmObj.PropertyDetails[i].Action == CMObject.PropertyAction.deleted || cmObj.PropertyDetails[i].Action == CMObject.PropertyAction.added)
                        {
                            if (lsMovedPropName.ContainsKey(cmObj.PropertyDetails[i].Name_))
                            {
                                // MoveDate takes the session of the second matching link change in
                                // PropertyDetails order.
                                cmObj.Action |= CMObject.ObjectAction.Moved;

                                dateRow = dates.FindByID(cmObj.PropertyDetails[i].ModificationID);
                                if (dateRow != null)
                                {
                                    cmObj.MoveDate = dateRow.Date;
                                }
                            }
                            else
                            {
                                lsMovedPropName.Add(cmObj.PropertyDetails[i].Name_, true);
                            }
                        }
                    }

                    // In case of deletion prop the modification ID will be greater then the max one.
                    cmObj.LastModificationID = Math.Max(cmObj.PropertyDetails[i].ModificationID, cmObj.LastModificationID);
                }
            }

            // Modification date comes from the newest qualifying property change, or from the
            // creation session when the Math.Max above never raised it.
            if (cmObj.ModificationsCount > 0)
            {
                dateRow = dates.FindByID(cmObj.LastModificationID);
                if (dateRow != null)
                {
                    cmObj.ModificationDate = dateRow.Date;
                }
            }
        }

        /// <summary>
        /// Returns true for VirtualMachine objects (type compared case-insensitively) whose
        /// property name contains "Partition" and whose suffix contains either free-space text. The
        /// value itself is not checked.
        /// </summary>
        private static bool IsPropertyNeedSkip(CMObject cmObject, CMObject.PropertyDetail propertyDetail)
        {
            //Check VM Partition properties: Free Space (GB), Free Space numeric (GB). Skip it if VM Partition is empty.
            bool needToSkip = false;

            // propertyDetail.Value throws when both its rows are null, so this test is not reached
            // with null in that case.
            if (cmObject != null && propertyDetail.Value != null)
            {
                if (propertyDetail.Value.ReportNameSuffix.Contains("Free Space (GB)")
                    || propertyDetail.Value.ReportNameSuffix.Contains("Free Space numeric (GB)"))
                {
                    if (propertyDetail.Name_.Contains("Partition")
                        && String.Compare(cmObject.HistoryObjectRow.Type, "virtualmachine", /*ignoreCase*/true) == 0)
                    {
                        needToSkip = true;
                    }
                }
            }

            return needToSkip;
        }

        /// <summary>
        /// Splits one name group into lists by PropKey. A null PropKey goes under the empty-string
        /// key, so all keyless rows share one list.
        /// </summary>
        private static void GroupPropertiesByKey_(List<DataSetVi.DataTablePropertiesHistoryRow> historyPropsList,
            out Dictionary<string, List<DataSetVi.DataTablePropertiesHistoryRow>> historyPropsByKey)
        {
            if (historyPropsList == null)
            {
                throw new System.ArgumentNullException("Failed in group properties by key because properties list reference is null.");
            }

            historyPropsByKey = new Dictionary<string, List<DataSetVi.DataTablePropertiesHistoryRow>>();

            foreach (DataSetVi.DataTablePropertiesHistoryRow histProp in historyPropsList)
            {
                //prop key can be null only for Links
                string key = histProp.IsPropKeyNull() ? "" : histProp.PropKey;
                // Every row lands in exactly one list, keeping the relative order of
                // historyPropsList.
                if (!historyPropsByKey.ContainsKey(key))
                {
                    historyPropsByKey.Add(key, new List<DataSetVi.DataTablePropertiesHistoryRow>());
                }

                historyPropsByKey[key].Add(histProp);
            }
        }

        /// <summary>
        /// Splits an object's property rows into lists by ReportName, the first level of the
        /// grouping in AnalyzeObjectProperties_.
        /// </summary>
        private static void GroupPropertiesByName_(DataSetVi.DataTablePropertiesHistoryRow[] objHistoryProps,
            out Dictionary<string, List<DataSetVi.DataTablePropertiesHistoryRow>> historyPropsByName)
        {
            if (objHistoryProps == null)
            {
                throw new System.ArgumentNullException("Failed in group properties by name because properties array reference is null.");
            }

            historyPropsByName = new Dictionary<string, List<DataSetVi.DataTablePropertiesHistoryRow>>();

            foreach (DataSetVi.DataTablePropertiesHistoryRow histProp in objHistoryProps)
            {
                // A null ReportName would make the dictionary lookup throw ArgumentNullException.
                if (!historyPropsByName.ContainsKey(histProp.ReportName))
                {
                    historyPropsByName.Add(histProp.ReportName, new List<DataSetVi.DataTablePropertiesHistoryRow>());
                }

                historyPropsByName[histProp.ReportName].Add(histProp);
            }
        }

        /// <summary>
        /// Despite its name, this groups rows by ReportNameSuffix, the third grouping level. Each
        /// resulting list is treated as the history of a single property.
        /// </summary>
        private static void GroupPropertiesByPropId_(List<DataSetVi.DataTablePropertiesHistoryRow> historyPropsList,
            out Dictionary<string, List<DataSetVi.DataTablePropertiesHistoryRow>> historyPropsByPropId)
        {
            if (historyPropsList == null)
            {
                throw new System.ArgumentNullException("Failed in group properties by key because properties list reference is null.");
            }

            historyPropsByPropId = new Dictionary<string, List<DataSetVi.DataTablePropertiesHistoryRow>>();

            foreach (DataSetVi.DataTablePropertiesHistoryRow histProp in historyPropsList)
            {
                // A null suffix would make the dictionary lookup throw ArgumentNullException.
                string key = histProp.ReportNameSuffix;
                if (!historyPropsByPropId.ContainsKey(key))
                {
                    historyPropsByPropId.Add(key, new List<DataSetVi.DataTablePropertiesHistoryRow>());
                }

                historyPropsByPropId[key].Add(histProp);
            }
        }
        
		/// <summary>
		/// Analyze property action: added/deleted/modified
		/// </summary>
		private static void AnalyzeObjectProperties_(DataSetVi dsVI, int startSessionID, int endSessionID,
			CMObject cmObject, bool history)
		{
            // Every stored version of every property of this object.
            DataSetVi.DataTablePropertiesHistoryRow[] objHistoryProps = cmObject.HistoryObjectRow.GetChildRows("DataTableObjectsHistory_DataTablePropertiesHistory") as DataSetVi.DataTablePropertiesHistoryRow[];

            Dictionary<string, List<DataSetVi.DataTablePropertiesHistoryRow>> historyPropsByName = null;
            // Grouping runs by name, then by PropKey, then by suffix. Each innermost list is taken
            // to be one property's history over time.
            GroupPropertiesByName_(objHistoryProps, out historyPropsByName);

            foreach (List<DataSetVi.DataTablePropertiesHistoryRow> historyPropsWithName in historyPropsByName.Values)
            {
                // Reset for each name, so the indices number the keys within one name only.
                int propIndex = 0;

                Dictionary<string, List<DataSetVi.DataTablePropertiesHistoryRow>> historyPropsByKey = null;
                GroupPropertiesByKey_(historyPropsWithName, out historyPropsByKey);

                foreach (List<DataSetVi.DataTablePropertiesHistoryRow> historyPropsWithKey in historyPropsByKey.Values)
                {
                    // When a name has several keys, each key group gets a running index 1, 2, 3
                    // and so on in dictionary order. A name with a single key gets -1. With keys
                    // "a" and "b" under one name, their properties get 1 and 2.
                    if (historyPropsByKey.Keys.Count > 1)
                    {
                        propIndex++;
                    }
                    else
                    {
                        propIndex = -1;
                    }

                    Dictionary<string, List<DataSetVi.DataTablePropertiesHistoryRow>> historyPropsByPropId = null;
                    GroupPropertiesByPropId_(historyPropsWithKey, out historyPropsByPropId);

                    foreach (List<DataSetVi.DataTablePropertiesHistoryRow> historyPropsWithPropId in historyPropsByPropId.Values)
                    {
                        // ToArray gives AnalyzePropertyAction_ its own array to sort, so the
                        // grouped lists keep their original order.
                        AnalyzePropertyAction_(startSessionID, endSessionID, cmObject, historyPropsWithPropId.ToArray(), propIndex, history);
                    }
                }
            }
		}

        /// <summary>
        /// Classifies the record at index in a history sorted by ModificationID. It returns added,
        /// deleted, modified, or max when nothing in (startSessionID, endSessionID] applies, and
        /// fills the previous and new rows to match. With start 10 and end 20, rows (C5,M5,"a") and
        /// (C5,M15,"b") give max at index 0 and modified with "a" to "b" at index 1.
        /// </summary>
        private static CMObject.PropertyAction AnalyzeValuePairs_(int startSessionID, int endSessionID, DataSetVi.DataTablePropertiesHistoryRow[] historyProperties, int index,
            out DataSetVi.DataTablePropertiesHistoryRow prevValue, out DataSetVi.DataTablePropertiesHistoryRow newValue)
        {
            prevValue = null;
            newValue = null;

            DataSetVi.DataTablePropertiesHistoryRow currentRecord = historyProperties[index];

            // Equal creation and modification IDs mark the first version of a property.
            if (currentRecord.ModificationID == currentRecord.CreationID)
            {
                if (currentRecord.CreationID > startSessionID && currentRecord.CreationID <= endSessionID)
                {
                    // A first version flagged as deleted is rejected as corrupt and throws
                    // InvalidOperationException, which AnalyzePropertyAction_ does not catch.
                    if (currentRecord.IsDeleted)
                    {
                        throw new System.InvalidOperationException(String.Format("Failed in analyze value pairs because property with id '{0}', object id {1} is corrupt.", currentRecord.ID, currentRecord.ObjectID));
                    }
                    //add operation
                    prevValue = null;
                    newValue = currentRecord;
                    return CMObject.PropertyAction.added;
                }
                else
                {
                    // max is the sentinel for a version outside the range. Callers skip it.
                    return CMObject.PropertyAction.max;
                }
            }
            else if (currentRecord.IsDeleted)
            {
                // A deletion is dated by its ModificationID.
                if (currentRecord.ModificationID > startSessionID && currentRecord.ModificationID <= endSessionID)
                {
                    //delete operation
                    if (currentRecord.ModificationID == currentRecord.CreationID)
                    {
                        throw new System.InvalidOperationException(String.Format("Failed in analyze value pairs because property with id '{0}', object id {1} is corrupt.", currentRecord.ID, currentRecord.ObjectID));
                    }

                    // For a deletion the deleted row itself is the previous value, and there is no
                    // new value.
                    prevValue = currentRecord;
                    newValue = null;
                    return CMObject.PropertyAction.deleted;
                }
                else
                {
                    return CMObject.PropertyAction.max;
                }
            }
            else
            {
                // Any other version is a modification in range, compared with the version sorted
                // just before it.
                if (currentRecord.ModificationID > startSessionID && currentRecord.ModificationID <= endSessionID)
                {
                    //modify operation
                    prevValue = historyProperties[index - 1];
                    // The previous value is read from index - 1, so this relies on the array being
                    // sorted by ModificationID.
                    newValue = currentRecord;
                    return CMObject.PropertyAction.modified;
                }
                else
                {
                    return CMObject.PropertyAction.max;
                }
            }
        }
		
        /// <summary>
        /// Appends PropertyDetail entries for one property history to cmObject. In history mode it
        /// classifies every version through AnalyzeValuePairs_ and drops modifications whose value
        /// only looks different. propIndex is copied into each detail unchanged.
        /// </summary>
        private static void AnalyzePropertyAction_(int startSessionID, int endSessionID, CMObject cmObject, DataSetVi.DataTablePropertiesHistoryRow[] historyProperties, int propIndex, bool history)
        {
            if (cmObject == null)
            {
                throw new System.ArgumentNullException("Failed in analyze property action due to object reference is null.");
            }

            if (historyProperties == null)
            {
                throw new System.ArgumentNullException("Failed in analyze property action due to history properties array reference is null.");
            }

            // Outside history mode only the first row is reported, as added, with the same row as
            // both previous and new value.
            if (!history)
            {
                // An empty history adds nothing in this mode.
                if (historyProperties.Length < 1)
                {
                    return;
                }

                var propDetail = new CMObject.PropertyDetail();
                propDetail.PrevValue = historyProperties[0];
                propDetail.NewValue = historyProperties[0];
                propDetail.propertyIndex = propIndex;
                propDetail.Action = CMObject.PropertyAction.added;
                cmObject.PropertyDetails.Add(propDetail);
                return;
            }

            //no changes were made in prop.
            if (historyProperties.Length < 2)
            {
                // A single version is reported as added when it was created after the range start
                // and is not "Not set". There is no upper bound check against endSessionID here.
                if (historyProperties[0].CreationID > startSessionID &&
                    historyProperties[0].Value != "Not set")
                {
                    var propDetail = new CMObject.PropertyDetail();
                    propDetail.PrevValue = null;
                    propDetail.NewValue = historyProperties[0];
                    propDetail.propertyIndex = propIndex;
                    propDetail.Action = CMObject.PropertyAction.added;
                    cmObject.PropertyDetails.Add(propDetail);
                }

                // A single version never yields modified or deleted.
                return;
            }

            //Sort to get from earliest value to newest value
            Array.Sort(historyProperties,
                delegate(DataSetVi.DataTablePropertiesHistoryRow r1, DataSetVi.DataTablePropertiesHistoryRow r2)
                { return r1.ModificationID > r2.ModificationID ? 1 : r1.ModificationID < r2.ModificationID ? -1 : 0; });

            // Each version is classified on its own, so one property can produce several details,
            // such as an add followed by two modifications.
            for (int i = 0; i < historyProperties.Length; i++)
            {
                DataSetVi.DataTablePropertiesHistoryRow prevValue;
                DataSetVi.DataTablePropertiesHistoryRow newValue;
                //determine the operation: add, modiy or delete
                CMObject.PropertyAction propAction = AnalyzeValuePairs_(startSessionID, endSessionID, historyProperties, i, out prevValue, out newValue);

                // Versions outside the range produce no detail.
                if (propAction != CMObject.PropertyAction.max)
                {
                    // Only true when both rows exist, which means only for modifications. Values
                    // are equal by culture-sensitive comparison. Template values "No" to "False"
                    // and "Yes" to "True" count as the same. CDROM Mounted values differing only
                    // in case also count as the same.
                    bool isPropSame = (prevValue != null) && (newValue != null)
                                        && (String.Compare(prevValue.Value, newValue.Value) == 0
                                        || (prevValue.ReportName == "Template" && newValue.ReportName == "Template"
                                            && (prevValue.Value == "No" && newValue.Value == "False"
                                            || prevValue.Value == "Yes" && newValue.Value == "True"))
                                        || (prevValue.ReportName == "CDROM Mounted" && newValue.ReportName == "CDROM Mounted" && String.Compare(prevValue.Value, newValue.Value, true) == 0));

                    // Added and deleted details are always kept, because they have a null row and
                    // so are never "same".
                    if (!isPropSame)
                    {
                        CMObject.PropertyDetail propDetail = new CMObject.PropertyDetail();
                        propDetail.PrevValue = prevValue;
                        propDetail.NewValue = newValue;
                        propDetail.propertyIndex = propIndex;
                        propDetail.Action = propAction;
                        cmObject.PropertyDetails.Add(propDetail);
                    }
                }
            }
        }

        /// <summary>
        /// Adds each object's action flags to the counters in theContext for its RootKey and object
        /// type. A null or empty list does nothing. An object flagged Added|Deleted raises both
        /// counters.
        /// </summary>
        internal static void AnalyzeObjectByLocation(List<CMObject> lsCMObjects, Context theContext)
        {
            VIObjectType objectType = VIObjectType.none;

            if (lsCMObjects == null || lsCMObjects.Count == 0)
            {
                return;
            }

            // A failure on one object skips only that object.
            foreach (CMObject cmObj in lsCMObjects)
            {
                try
                {
                    // Parses the history row Type case-insensitively. A type text with no matching
                    // VIObjectType member throws ArgumentException, which is caught below.
                    objectType = (VIObjectType)Enum.Parse(typeof(VIObjectType), cmObj.HistoryObjectRow.Type, true);

                    // Counters are only incremented for root and type entries that already exist.
                    // This method never creates entries, so objects whose RootKey or type has none
                    // are not counted.
                    if (theContext.ObjectTypeCount.ContainsKey(cmObj.RootKey) &&
                        theContext.ObjectTypeCount[cmObj.RootKey].ObjectTypeCountAfter.ContainsKey(objectType))
                    {
                        if ((cmObj.Action & CMObject.ObjectAction.Added) == CMObject.ObjectAction.Added)
                        {
                            theContext.ObjectTypeCount[cmObj.RootKey].ObjectTypeCountAfter[objectType].objectAdded++;
                        }
                        if ((cmObj.Action & CMObject.ObjectAction.Deleted) == CMObject.ObjectAction.Deleted)
                        {
                            theContext.ObjectTypeCount[cmObj.RootKey].ObjectTypeCountAfter[objectType].objectDeleted++;
                        }
                        if ((cmObj.Action & CMObject.ObjectAction.Modified) == CMObject.ObjectAction.Modified)
                        {
                            theContext.ObjectTypeCount[cmObj.RootKey].ObjectTypeCountAfter[objectType].objectModified++;
                        }
                        if ((cmObj.Action & CMObject.ObjectAction.Moved) == CMObject.ObjectAction.Moved)
                        {
                            theContext.ObjectTypeCount[cmObj.RootKey].ObjectTypeCountAfter[objectType].objectMoved++;
                        }
                    }
                }
                catch (InvalidCastException)
                {
                    // Skips the object and keeps counting the rest.
                    continue;
                }
                catch (ArgumentException)
                {
                    // Also catches the Enum.Parse failure for unknown or empty type names.
                    continue;
                }

            }
        }

		/// <summary>
		/// Chose Cell style according to data type
		/// </summary>
		internal static void GetXmlCellStyle(DataType newValueTyp, out string cellStyle)
		{
			// Every type except DateTime gets the default style.
			cellStyle = CellStylesLibChangeManagement.Default;
			if (newValueTyp == CarlosAg.ExcelXmlWriter.DataType.DateTime)
			{
				cellStyle = CellStylesLibChangeManagement.DateTime;
				return;
			}
		}

		/// <summary>
		/// Turns a raw string into cell text and an Excel data type. A value that parses as a
		/// double becomes Number. A value that parses as a date with year 1000 or later becomes
		/// DateTime in sortable form. Anything else stays String, cut to 255 characters. srcValue
		/// must not be null, because its Length is read first.
		/// </summary>
		internal static void ConvertXmlValue(string srcValue, out string newValue, out DataType newValueType)
		{
			// 32767 is the  string length limit of excel cell
			if (srcValue.Length > 255)
				newValue = srcValue.Substring(0, 255);
			else
				newValue = srcValue;

			// default cell text type
			newValueType = DataType.String;

			// For numeric comparison, force current culture to en-US 
			// so that we can handle decimal separator correctly
			System.Globalization.CultureInfo threadCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// The thread culture is switched to en-US only for the parsing below and restored in
			// the finally block, even when parsing throws.
			try
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
				double dValue;
				// Parsing reads the untruncated srcValue. Under en-US with the default number
				// styles, "1,234.5" parses as 1234.5 and is written back as "1234.5".
				if (double.TryParse(srcValue, out dValue))
				{
					// The number is re-formatted under en-US, so the decimal separator in the cell
					// text is always a period.
					newValue = dValue.ToString();
					newValueType = DataType.Number;
				}
				else
				{
					DateTime dt;
					// we don't care about this out of range date time values.
					if (DateTime.TryParse(srcValue, out dt) && dt.Year >= 1000)
					{
						// s stands for SortableDateTime format (ISO 8601)
						// http://docs.microsoft.com/en-us/dotnet/standard/base-types/standard-date-and-time-format-strings
						newValue = dt.ToString("s");
						// The "s" format yields yyyy-MM-ddTHH:mm:ss text, which matches the
						// DateTime cell type.
						newValueType = DataType.DateTime;
					}
				}
			}
			catch (Exception e)
			{
				// Rethrows to the caller after the finally block restores the culture.
				throw e;
			}
			finally
			{
				// Restores the culture captured before the switch, so code run later on this
				// thread keeps its own formatting.
				System.Threading.Thread.CurrentThread.CurrentCulture = threadCulture;
			}
		}

		/// <summary>
		/// A specific version to write excel. Setting a default text type for string will make
		/// worksheet.add function crash.
		/// </summary>
		internal static void ConvertXmlValueForRawData(string srcValue, out string newValue)
		{
				// Unlike ConvertXmlValue, there is no truncation, no data type output and no year
				// lower bound. Only the text is normalized.
				newValue = srcValue;

			// For numeric comparison, force current culture to en-US 
			// so that we can handle decimal separator correctly
			System.Globalization.CultureInfo threadCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			try
			{
				// Same en-US switch as ConvertXmlValue, restored in the finally block below.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
				double dValue;
				if (double.TryParse(srcValue, out dValue))
				{
					// Numeric text is re-formatted under en-US, so "1,234.5" becomes "1234.5".
					newValue = dValue.ToString();
				}
				else
				{
					DateTime dt;
					// Any parsable date is converted, including years below 1000, which
					// ConvertXmlValue leaves as strings.
					if (DateTime.TryParse(srcValue, out dt))
					{
						// s stands for SortableDateTime format (ISO 8601)
						// http://docs.microsoft.com/en-us/dotnet/standard/base-types/standard-date-and-time-format-strings
						newValue = dt.ToString("s");
					}
				}
			}
			catch (Exception e)
			{
				// Rethrows after the culture is restored by the finally block.
				throw e;
			}
			finally
			{
				// Puts back the thread culture that was current before this call.
				System.Threading.Thread.CurrentThread.CurrentCulture = threadCulture;
			}
		}

		/// <summary>
		/// Add worksheet title
		/// </summary>
		internal static void AddWorksheetTitle(Worksheet worksheet, Context theContext, string title, string root, bool useDateRange)
		{
			// only this task needs root, so put here other wise I need put on Context
			// title row
			WorksheetRow row = worksheet.Table.Rows.Add();
			// The title cell spans eleven columns, because MergeAcross counts the extra cells to
			// the right.
			WorksheetCell cell = row.Cells.Add();
			cell.StyleID = CellStylesLibChangeManagement.WorksheetTitle;
			cell.Data.Type = DataType.String;
			cell.Data.Text = title;
			// The next rows hold the scope and the dates, followed by one blank row, in that
			// order.
			cell.MergeAcross = 10;

			// root row
			row = worksheet.Table.Rows.Add();
			// The scope row shows the root text with any "; BusinessView" part removed.
			cell = row.Cells.Add();
			cell.StyleID = CellStylesLibChangeManagement.BoldCalibri;
			cell.Data.Type = DataType.String;
			cell.Data.Text = "Scope";
			cell = row.Cells.Add();
			cell.StyleID = CellStylesLibChangeManagement.Default;
			cell.Data.Type = DataType.String;
			// root must not be null, since Replace is called on it.
			cell.Data.Text = root.Replace("; BusinessView", "");

            // With a date range both start and end dates are shown. Without one, only the end date
            // is shown under the label "Date".
            if (useDateRange)
            {
                //date row
                row = worksheet.Table.Rows.Add();
                cell = row.Cells.Add();
                cell.StyleID = CellStylesLibChangeManagement.BoldCalibri;
                cell.Data.Type = DataType.String;
                cell.Data.Text = "Date range";
                cell = row.Cells.Add();
                cell.StyleID = CellStylesLibChangeManagement.DateTime;
                cell.Data.Type = DataType.String;
                // Dates are written as String cells in the current culture's format, even though
                // they carry the DateTime style.
                cell.Data.Text = theContext.StartDate.ToString();
                cell = row.Cells.Add();
                cell.StyleID = CellStylesLibChangeManagement.DateTime;
                cell.Data.Type = DataType.String;
                cell.Data.Text = theContext.EndDate.ToString();
            }
            else
            {
                //date row
                row = worksheet.Table.Rows.Add();
                cell = row.Cells.Add();
                cell.StyleID = CellStylesLibChangeManagement.BoldCalibri;
                cell.Data.Type = DataType.String;
                cell.Data.Text = "Date";
                cell = row.Cells.Add();
                cell.StyleID = CellStylesLibChangeManagement.DateTime;
                cell.Data.Type = DataType.String;
                // Single-date layout shows only EndDate.
                cell.Data.Text = theContext.EndDate.ToString();
            }
            
			// blank row
			worksheet.Table.Rows.Add();
		}

		/// <summary>
		/// Storage table without the Moved column.
		/// </summary>
		internal static void WriteStorageSummaryTable(List<CMObject> lsCMObjects, Worksheet worksheet, Context theContext)
		{
			WriteObjectSummaryTable("Storage", new[] { VIObjectType.Storage }, lsCMObjects, worksheet, theContext, false);
		}

		/// <summary>
		/// Virtual machine table with the Moved column.
		/// </summary>
		internal static void WriteVirtualMachineSummaryTable(List<CMObject> lsCMObjects, Worksheet worksheet, Context theContext)
		{
			WriteObjectSummaryTable("Virtual Machines", new[] { VIObjectType.VirtualMachine }, lsCMObjects, worksheet, theContext, true);
		}

		/// <summary>
		/// Writes one summary table covering the given object types. There is one row per
		/// Context.ObjectTypeCount entry, holding the count before, the count after, the delta with
		/// its direction, and the added, deleted, modified and optionally moved counts, followed by
		/// a Total row. The counts come from AnalyzeObjectByLocation, so it must run first.
		/// </summary>
		internal static void WriteObjectSummaryTable(string tableCaption, VIObjectType[] objTypes, List<CMObject> lsCMObjects, Worksheet worksheet, Context theContext, bool showMoved)
		{
			// Running totals over all entries, including rows hidden because of the BusinessView
			// name.
			int totalCountBefore = 0;
			int totalCountAfter = 0;
			int totalObjectModified = 0;
            int totalObjectMvoed = 0;
			int totalObjectAdded = 0;
			int totalObjectDeleted = 0;

			// dummy col widths for space above table below custom root title
			worksheet.Table.Columns.Add();

			// table header with col widths
			worksheet.Table.Columns.Insert(1, new WorksheetColumn(140));

			//table caption
			WorksheetRow r = worksheet.Table.Rows.Add();
			// Caption cell spans seven columns.
			r.Cells.Add(tableCaption, DataType.String, CellStylesLibChangeManagement.BoldCambria).MergeAcross = 6;
			// timestamps in table header show start/end of selected history range
			// if there is no start time this will be the current date
			string dateFrom = theContext.StartDate.ToString();
			// Headers show the context range bounds in the current culture's format.
			string dateTo = theContext.EndDate.ToString();

			// output table column headers
			r = worksheet.Table.Rows.Add();
			r.Cells.Add("Location", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
			r.Cells.Add("Count as of " + dateFrom, DataType.String, CellStylesLibChangeManagement.Bottom2Border);
			r.Cells.Add("Count as of " + dateTo, DataType.String, CellStylesLibChangeManagement.Bottom2Border);
			// Delta spans two columns because each data row puts the absolute delta and a
			// direction word under it.
			r.Cells.Add("Delta", DataType.String, CellStylesLibChangeManagement.Bottom2Border).MergeAcross = 1;
			r.Cells.Add("Added", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
			r.Cells.Add("Deleted", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
			r.Cells.Add("Modified", DataType.String, CellStylesLibChangeManagement.Bottom2Border);
			// The header gets an eighth column only when moved counts are shown.
			if (showMoved)
				r.Cells.Add("Moved", DataType.String, CellStylesLibChangeManagement.Bottom2Border);

			// Holds the direction word for the current row and is reused for the Total row.
			string status = "";
			int countBefore;
			int countAfter;
			int nObjectModified;
			int nObjectMoved;
			int nObjectAdded;
			int nObjectDeleted;

            // foreach row, e.g computeResource
            foreach (KeyValuePair<string, CMObjectSummary> countItem in theContext.ObjectTypeCount)
			{
				// Each entry describes one location, and its counters are keyed by object type.
				var cmObject = countItem.Value;
				// Counters restart for every entry. Only the totals carry over.
				countBefore = 0;
				countAfter = 0;
				nObjectModified = 0;
				nObjectMoved = 0;
				nObjectAdded = 0;
				nObjectDeleted = 0;
				
				// Several types in objTypes are summed into one row.
				foreach (VIObjectType objType in objTypes)
				{
					// After counters are read only for types that also have a before count, so a
					// type with after counters but no before count adds nothing.
					if (cmObject.ObjectTypeCountBefore.ContainsKey(objType))
					{
						countBefore += cmObject.ObjectTypeCountBefore[objType];

						if (cmObject.ObjectTypeCountAfter.ContainsKey(objType))
						{
							nObjectDeleted += cmObject.ObjectTypeCountAfter[objType].objectDeleted;
							nObjectModified += cmObject.ObjectTypeCountAfter[objType].objectModified;
							nObjectMoved += cmObject.ObjectTypeCountAfter[objType].objectMoved;
							nObjectAdded += cmObject.ObjectTypeCountAfter[objType].objectAdded;
						}
					}
				}
				// Derived rather than stored. With before 10, added 3 and deleted 1, after is 12,
				// the delta is 2 and the status is "added".
				countAfter = countBefore + nObjectAdded - nObjectDeleted;

				// Totals are added before the visibility check below, so hidden entries still
				// count in the Total row.
				totalCountBefore += countBefore;
				totalCountAfter += countAfter;
				totalObjectModified += nObjectModified;
				totalObjectMvoed += nObjectMoved;
				totalObjectAdded += nObjectAdded;
				totalObjectDeleted += nObjectDeleted;

                // Entries with zero before, after, modified and moved are left out. An entry with
                // before 0, added 1 and deleted 1 is also left out, although its added and deleted
                // counts still reach the totals.
                if (countBefore != 0 || countAfter != 0 || nObjectModified != 0 || nObjectMoved != 0) 
                {
                    if (countBefore > countAfter)
                    {
                        status = "deleted";
                    }
                    else if (countBefore < countAfter)
                    {
                        status = "added";
                    }
                    else
                    {
                        status = "not changed";
                    }

                    // Entries named "BusinessView" get no row of their own.
                    if (cmObject.ObjectName != "BusinessView")
                    {
                        r = worksheet.Table.Rows.Add();
                        r.Cells.Add(cmObject.ObjectName, DataType.String, CellStylesLibChangeManagement.Default);
                        r.Cells.Add(countBefore.ToString(), DataType.Number, CellStylesLibChangeManagement.Default);
                        r.Cells.Add(countAfter.ToString(), DataType.Number, CellStylesLibChangeManagement.Default);
                        // Delta is shown unsigned. The next cell carries its direction.
                        r.Cells.Add(System.Math.Abs(countBefore - countAfter).ToString(), DataType.Number, CellStylesLibChangeManagement.Default);
                        r.Cells.Add(status, DataType.String, CellStylesLibChangeManagement.Default);
                        r.Cells.Add(nObjectAdded.ToString(), DataType.Number, CellStylesLibChangeManagement.Default);
                        r.Cells.Add(nObjectDeleted.ToString(), DataType.Number, CellStylesLibChangeManagement.Default);
                        r.Cells.Add(nObjectModified.ToString(), DataType.Number, CellStylesLibChangeManagement.Default);
                        if (showMoved)
                            r.Cells.Add(nObjectMoved.ToString(), DataType.Number, CellStylesLibChangeManagement.Default);
                    }
                }
			}

			// Direction of the total follows the same rule as each row: fewer after means deleted,
			// more means added, equal means not changed.
			if (totalCountBefore - totalCountAfter > 0)
			{
				status = "deleted";
			}
			else if (totalCountBefore - totalCountAfter < 0)
			{
				status = "added";
			}
			else
			{
				status = "not changed";
			}

			// Total row in bold, with the same column layout as the data rows.
			r = worksheet.Table.Rows.Add();
			r.Cells.Add("Total", DataType.String, CellStylesLibChangeManagement.BoldCalibri);
			r.Cells.Add(totalCountBefore.ToString(), DataType.Number, CellStylesLibChangeManagement.BoldCalibri);
			r.Cells.Add(totalCountAfter.ToString(), DataType.Number, CellStylesLibChangeManagement.BoldCalibri);
			r.Cells.Add(Math.Abs(totalCountBefore - totalCountAfter).ToString(), DataType.Number, CellStylesLibChangeManagement.BoldCalibri);
			r.Cells.Add(status, DataType.String, CellStylesLibChangeManagement.BoldCalibri);
			r.Cells.Add(totalObjectAdded.ToString(), DataType.Number, CellStylesLibChangeManagement.BoldCalibri);
			r.Cells.Add(totalObjectDeleted.ToString(), DataType.Number, CellStylesLibChangeManagement.BoldCalibri);
			r.Cells.Add(totalObjectModified.ToString(), DataType.Number, CellStylesLibChangeManagement.BoldCalibri);
			if (showMoved)
				r.Cells.Add(totalObjectMvoed.ToString(), DataType.Number, CellStylesLibChangeManagement.BoldCalibri);

			// blank row between tables
			r = worksheet.Table.Rows.Add();
		}

		/// <summary>
		/// For every link property detail, replaces the stored value, an object key, with the Name
		/// of the first object row having that key. Rows are changed in place in the dataset. A key
		/// with no matching object keeps its original text. Run after analysis, since the
		/// comparisons there use the raw key values.
		/// </summary>
		internal static void CorrectDataSet(DataSetVi dataset, List<CMObject> cmObjects)
		{
			foreach(CMObject cmObj in cmObjects)
			{
				foreach (CMObject.PropertyDetail propDetails in cmObj.PropertyDetails)
				{
					// Only link properties hold object keys as values.
					if (propDetails.IsLink())
					{
						if (propDetails.PrevValue != null)
						{
							// Single quotes are doubled so keys containing them stay inside the
							// filter literal.
							string filter = "ObjectKey='" + propDetails.PrevValue.Value.Replace( "'","''" ) + "'";
							DataSetVi.DataTableObjectsHistoryRow[] refs = dataset.DataTableObjectsHistory.Select(filter) as DataSetVi.DataTableObjectsHistoryRow[];
							if (refs.Length > 0)
							{
								// The first match is used when several rows share the key.
								propDetails.PrevValue.Value = refs[0].Name;
							}
						}

						if (propDetails.NewValue != null)
						{
							string filter = "ObjectKey='" + propDetails.NewValue.Value.Replace("'", "''") + "'";
							DataSetVi.DataTableObjectsHistoryRow[] refs = dataset.DataTableObjectsHistory.Select(filter) as DataSetVi.DataTableObjectsHistoryRow[];
							if (refs.Length > 0)
							{
								propDetails.NewValue.Value = refs[0].Name;
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Fills the context's date range and session range from the dates table. The requested
        /// start and end are clamped to the first and last rows, taken as the earliest and latest.
        /// MinSessionId becomes the ID of the latest row at or before StartDate, and MaxSessionId
        /// the ID of the earliest row at or after EndDate.
        /// </summary>
        private static void AnalyzeDates(DataSetVi dataset, Context context)
        {
            int rowCount = dataset.DataTableDates.Rows.Count;
            if (dataset.DataTableDates != null && rowCount > 0)
            {
                // Requested range before clamping. With an empty dates table the context keeps its
                // defaults: construction-time dates and session IDs 0.
                context.StartDate = DataSetOptions.GetHistoryStartDateFromDatatable(dataset);
                context.EndDate = DataSetOptions.GetHistoryEndDateFromDatatable(dataset);

                DataSetVi.DataTableDatesRow firstDateRow = dataset.DataTableDates.Rows[0] as DataSetVi.DataTableDatesRow;
                // Clamping guarantees that the first row qualifies below as a start candidate and
                // the last row as an end candidate.
                if (context.StartDate < firstDateRow.Date)
                {
                    context.StartDate = firstDateRow.Date;
                }

                DataSetVi.DataTableDatesRow lastDateRow = dataset.DataTableDates.Rows[rowCount - 1] as DataSetVi.DataTableDatesRow;
                if (context.EndDate > lastDateRow.Date)
                {
                    context.EndDate = lastDateRow.Date;
                }

                // Both IDs default to the first row. With a single date row the range
                // (MinSessionId, MaxSessionId] is empty, so no history change falls inside it.
                context.MinSessionId = (int)dataset.DataTableDates.Rows[0]["ID"];
                context.MaxSessionId = context.MinSessionId;

                // Example with rows ID 1 on day 1, ID 2 on day 3 and ID 3 on day 5, start on day 2
                // and end on day 4: MinSessionId is 1 and MaxSessionId is 3, so sessions 2 and 3
                // are in range.
                if (rowCount > 1)
                {
                    // Both searches start at the largest TimeSpan, so any qualifying row replaces
                    // the default.
                    TimeSpan minDelta = TimeSpan.MaxValue;
                    TimeSpan maxDelta = TimeSpan.MaxValue;

                    for (int rowIdx = 0; rowIdx < rowCount; rowIdx++)
                    {
                        DataSetVi.DataTableDatesRow dateRow = dataset.DataTableDates.Rows[rowIdx] as DataSetVi.DataTableDatesRow;
                        // Only rows on or before the start can bound the range from below. The row
                        // closest to the start wins.
                        if (dateRow.Date <= context.StartDate)
                        {
                            var delta = context.StartDate - dateRow.Date;
                            // The less-or-equal test lets a later row with the same distance
                            // replace an earlier one, so among equal dates the last in table order
                            // wins.
                            if (delta <= minDelta)
                            {
                                minDelta = delta;
                                context.MinSessionId = dateRow.ID;
                            }
                        }

                        // Only rows on or after the end can bound the range from above. The row
                        // closest to the end wins.
                        if (dateRow.Date >= context.EndDate)
                        {
                            var delta = dateRow.Date - context.EndDate;
                            // Ties again go to the row appearing later in the table.
                            if (delta <= maxDelta)
                            {
                                maxDelta = delta;
                                context.MaxSessionId = dateRow.ID;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// State shared by the analysis and writing steps. The session range and dates come from
        /// AnalyzeDates, and the per-location counters are read by AnalyzeObjectByLocation and
        /// WriteObjectSummaryTable.
        /// </summary>
        internal class Context
        {
            /// <summary>
            /// Exclusive lower bound of the session range used by every "in range" test.
            /// </summary>
            public int MinSessionId = 0;
            /// <summary>
            /// Inclusive upper bound of the session range.
            /// </summary>
            public int MaxSessionId = 0;
            /// <summary>
            /// Both dates default to the time the context is created, until AnalyzeDates replaces
            /// them.
            /// </summary>
            public DateTime StartDate = DateTime.Now, EndDate = DateTime.Now;
            /// <summary>
            /// Looked up by CMObject.RootKey. AnalyzeObjectByLocation only increments entries that
            /// already exist here.
            /// </summary>
            public readonly Dictionary<string, CMObjectSummary> ObjectTypeCount = new Dictionary<string, CMObjectSummary>();
        }

        /// <summary>
        /// Change counters for one object type under one location, raised once per flagged object
        /// by AnalyzeObjectByLocation.
        /// </summary>
        internal class CMObjectCounter
        {
            public CMObjectCounter()
            {
            }

            public int objectAdded = 0;
            public int objectDeleted = 0;
            public int objectMoved = 0;
            public int objectModified = 0;
        }

        /// <summary>
        /// Per-location summary: a before count per object type, plus change counters per type used
        /// to derive the after count.
        /// </summary>
        internal class CMObjectSummary
        {
            public CMObjectSummary()
            {
                m_objTypeCountBefore = new Dictionary<VIObjectType, int>();
                m_objTypeCountAfter = new Dictionary<VIObjectType, CMObjectCounter>();
            }

            string objectKey;
            string objectName;
            /// <summary>
            /// Object count per type at the start of the range. WriteObjectSummaryTable only reads
            /// change counters for types listed here.
            /// </summary>
            Dictionary<VIObjectType, int> m_objTypeCountBefore;
            /// <summary>
            /// Change counters per type. AnalyzeObjectByLocation never adds keys to this
            /// dictionary.
            /// </summary>
            Dictionary<VIObjectType, CMObjectCounter> m_objTypeCountAfter;

            public string ObjectKey
            {
                get { return objectKey; }
                set { objectKey = value; }
            }
            public string ObjectName
            {
                get { return objectName; }
                set { objectName = value; }
            }
            public Dictionary<VIObjectType, int> ObjectTypeCountBefore
            {
                get { return m_objTypeCountBefore; }
                set { m_objTypeCountBefore = value; }
            }
            public Dictionary<VIObjectType, CMObjectCounter> ObjectTypeCountAfter
            {
                get { return m_objTypeCountAfter; }
                set { m_objTypeCountAfter = value; }
            }
        }

        /// <summary>
        /// Result of analyzing one history object: its root and location, name, action flags with
        /// dates, and the property changes found in the session range.
        /// </summary>
        internal class CMObject
        {
            public CMObject()
            {
                this.lsPropertyDetails = new List<PropertyDetail>();
            }

            public enum PropertyAction
            {
                added,
                modified,
                deleted,
                /// <summary>
                /// Sentinel returned by AnalyzeValuePairs_ for a version with no change in range.
                /// It is never stored in a PropertyDetail.
                /// </summary>
                max
            }

            /// <summary>
            /// One detected property change. A null PrevValue means an addition and a null NewValue
            /// means a deletion. Outside history mode both refer to the same row.
            /// </summary>
            public class PropertyDetail
            {
                DataSetVi.DataTablePropertiesHistoryRow previousValue;
                DataSetVi.DataTablePropertiesHistoryRow newValue;
                PropertyAction action;
                /// <summary>
                /// 1-based position of the property's key group when one name has several keys,
                /// otherwise -1.
                /// </summary>
                public int propertyIndex;
                string userBy;

                public DataSetVi.DataTablePropertiesHistoryRow PrevValue
                {
                    get { return previousValue; }
                    set { previousValue = value; }
                }
                public DataSetVi.DataTablePropertiesHistoryRow NewValue
                {
                    get { return newValue; }
                    set { newValue = value; }
                }

                /// <summary>
                /// Prefers the new row and falls back to the previous one. It throws when both are
                /// null, whichever member triggers the read.
                /// </summary>
                public DataSetVi.DataTablePropertiesHistoryRow Value
                {
                    get {
                        DataSetVi.DataTablePropertiesHistoryRow valueRow = newValue != null ? newValue : previousValue;
                        if (valueRow == null)
                        {
                            throw new InvalidOperationException("Failed in call IsLink() because due to value isn't assigned.");
                        }
                        return valueRow;
                    }
                }
                /// <summary>
                /// A property is a link when its ReportName contains "_LINK_". Its value is then an
                /// object key, which CorrectDataSet replaces with an object name.
                /// </summary>
                public bool IsLink()
                {
                    return this.Value.ReportName.Contains("_LINK_");
                }
                public int CreationID
                {
                    get { return this.Value.CreationID; }
                }
                public int ModificationID
                {
                    get { return this.Value.ModificationID; }
                }
                public PropertyAction Action
                {
                    get { return action; }
                    set { action = value; }
                }
                /// <summary>
                /// Name plus suffix joined by a space. AnalyzeObjectAction uses it to pair the
                /// deleted and added halves of a link move.
                /// </summary>
                public string Name_
                {
                    get
                    {
                        DataSetVi.DataTablePropertiesHistoryRow prop = this.Value;
                        return prop.ReportName + " " + prop.ReportNameSuffix;
                    }
                }
                /// <summary>
                /// Readable form of Name_. ReportName "_LINK_Host" with an empty suffix gives Name_
                /// "_LINK_Host ", which becomes "Reference to Host" after the trailing spaces and
                /// underscores are trimmed.
                /// </summary>
                public string FriendlyName_
                {
                    get
                    {
                        return Name_.Replace("_LINK_", "Reference to ").TrimEnd(new char[] { '_', ' ' });
                    }
                }

                public string UserBy
                {
                    get { return userBy; }
                    set { userBy = value; }
                }
            }

            DataSetVi.DataTableObjectsHistoryRow historyObjectRow;
            string rootKey, rootName, locationKey, locationName, name_;
            DateTime creationDate, modificationDate, moveDate, deletionDate;
            ObjectAction action;
            int modificationsCount = 0;
            /// <summary>
            /// Highest in-range property modification session, seeded with the creation session by
            /// AnalyzeObject.
            /// </summary>
            int lastModificationID = 0;
            /// <summary>
            /// Flags combine, so one object can be Added, Deleted, Modified and Moved at once.
            /// Callers test each bit with a mask.
            /// </summary>
            [Flags]
            public enum ObjectAction
            {
                None = 0,
                Added = 0x01,
                Modified = 0x02,
                Deleted = 0x04,
                Moved = 0x08,
            }
            /// <summary>
            /// Filled by AnalyzePropertyAction_ and read by AnalyzeObjectAction and CorrectDataSet.
            /// </summary>
            List<PropertyDetail> lsPropertyDetails;

            public DataSetVi.DataTableObjectsHistoryRow HistoryObjectRow
            {
                get { return historyObjectRow; }
                set { historyObjectRow = value; }
            }
            public string RootKey
            {
                get { return rootKey; }
                set { rootKey = value; }
            }
            public string RootName
            {
                get { return rootName; }
                set { rootName = value; }
            }

            public string LocationKey
            {
                get { return locationKey; }
                set { locationKey = value; }
            }
            public string LocationName
            {
                get { return locationName; }
                set { locationName = value; }
            }
            public string Name_
            {
                get { return name_; }
                set { name_ = value; }
            }
            public DateTime CreationDate
            {
                get { return creationDate; }
                set { creationDate = value; }
            }
            public DateTime ModificationDate
            {
                get { return modificationDate; }
                set { modificationDate = value; }
            }
            public DateTime MoveDate
            {
                get { return moveDate; }
                set { moveDate = value; }
            }
            public DateTime DeletionDate
            {
                get { return deletionDate; }
                set { deletionDate = value; }
            }
            public int ModificationsCount
            {
                get { return modificationsCount; }
                set{ modificationsCount = value; }
            }
            public int LastModificationID
            {
                get { return lastModificationID; }
                set { lastModificationID = value; }
            }
            public ObjectAction Action
            {
                get { return action; }
                set { action = value; }
            }
            public List<PropertyDetail> PropertyDetails
            {
                get { return lsPropertyDetails; }
                set { lsPropertyDetails = value; }
            }

        }
	}
}
