/*
 * Builds one diagram page that groups storage objects by how full they are. Create hands the page
 * to AnalyzeStoragesByFreeSpace, which gets a free-space percentage per storage from the free
 * space and capacity properties of each row. It then draws each storage and links it to one of
 * three category objects, each added when its first storage arrives. The two thresholds between
 * the categories start at 25 and 85 and may be replaced from the local machine registry in the
 * constructor, before Create runs. An empty storage list raises a private exception that Create
 * turns into an unavailable page.
 */
using System;
using Microsoft.Win32;
using Cyleno.Common;
using System.Collections.Generic;
using System.Data;
using Environment = System.Environment;

namespace VisioReport
{

    internal class DatastoreUtilizationReport : VisioReport<DataSets.DataSetVi>
    {
        private const string PAGE_NAME = "EvteTo Datastore Utilization";
        private const string DSU_Legend = "Datastore_Utilization.jpg";

        /// <summary>
        /// Keys of the three category objects; a connector refers to one of them as its endpoint,
        /// so the same key must be used when the object is added and when storages are connected to
        /// it.
        /// </summary>
        private const string FULL_DATASTORE_KEY = "FullDatastoreKey";
        private const string MEDIUM_DATASTORE_KEY = "MediumDatastoreKey";
        private const string FREE_DATASTORE_KEY = "FreeDatastoreKey";

        public override bool IsFree
        {
            get { return false; }
        }

        // default values
        private int largeUtilizationPercent = 85;
        /// <summary>
        /// Bounds on used-space percentage for the medium band, inclusive at both ends; above the
        /// large bound is full, below the small bound is free.
        /// </summary>
        private int smallUtilizationPercent = 25;

        public DatastoreUtilizationReport(DataSets.DataSetVi source, string reportName, string fileName) : base(source, reportName, fileName)
        {
            // Runs once per instance, so the thresholds are fixed before any page is built; a
            // missing key or value leaves the default in place.
            InitValuesRangeFromRegistry();
        }

        protected override void Create(DataSets.DataSetVi source, VisioDocument document)
        {
            var repPage = new ReportPage(PAGE_NAME, DSU_Legend)
            {
                LayoutStyle = "compact_tree"
            };

            // Only NoStoresException is caught; the partly filled page is discarded and replaced,
            // so a page is still added to the document.
            try
            {
                AnalyzeStoragesByFreeSpace(repPage, source);
            }
            catch (NoStoresException e)
            {
                Log.Exception(e);            
                repPage = CreateUnavailablePage(PAGE_NAME, ReportWriters.Properties.Resources.NoStores);
            }

            document.Pages.Add(repPage);
        }

        // Returns the datastores with their percentage of free space.
        private Dictionary<string, float> GetStoragesWithFreeSpaceInPercent(DataSets.DataSetVi dsVi)
        {
            DataSets.DataSetVi.DataTableObjectsRow[] storages = null;

            storages = DataSetUtils_Visio.GetStoragesUsingShowLocalStorageFlag(dsVi);

            // Throwing here rather than returning empty lets Create swap in the unavailable page;
            // storages that exist but lack usable properties instead yield an empty dictionary and
            // a page without storage objects.
            if (storages.Length == 0)
            {
                throw new NoStoresException();
            }

            return CalculateStorageFreeSpaceInPercent(storages);
        }

        // check if the Capacity and Free properties exist, otherwise drop datastore from list
        private Dictionary<string, float> CalculateStorageFreeSpaceInPercent(DataSets.DataSetVi.DataTableObjectsRow[] storages)
        {
            var storagesWithFreeSpaceInPercent = new Dictionary<string, float>();

            if (storages != null)
            {
                const string freeLabel = "Free Space (GB) numeric";
                const string capacityLabel = "Capacity (GB) numeric";

                // The flags are reset after each storage, so one storage's properties can never
                // satisfy the check for another.
                bool freeFound = false;
                bool capacityFound = false;
                float free = 0f;
                float capacity = 0f;
                float freePercentage;

                DataSets.DataSetVi.DataTablePropertiesRow[] childRows = null;

                for (int i = 0; i < storages.Length; i++)
                {

                    childRows = (DataSets.DataSetVi.DataTablePropertiesRow[])(storages[i].GetChildRows("DataTableObjects_DataTableProperties"));
                    if (childRows != null)
                    {
                        for (int j = 0; j < childRows.Length; j++)
                        {
                            // The label match ignores case; a value that fails to parse leaves its
                            // flag false, and the storage is then skipped.
                            if (String.Compare(childRows[j].Label, freeLabel, true) == 0)
                            {
                                // Parsing uses the invariant culture with thousands separators and
                                // exponents allowed, so "1,024.5" reads as 1024.5 whatever the
                                // machine locale.
                                if (float.TryParse(childRows[j].Value, System.Globalization.NumberStyles.AllowThousands | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.NumberFormatInfo.InvariantInfo, out free))
                                {
                                    freeFound = true;
                                }
                            }
                            else if (String.Compare(childRows[j].Label, capacityLabel, true) == 0)
                                if (float.TryParse(childRows[j].Value, System.Globalization.NumberStyles.AllowThousands | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.NumberFormatInfo.InvariantInfo, out capacity))
                                {
                                    capacityFound = true;
                                }

                            // Scanning stops once both values are found, so a later property with
                            // the same label is ignored.
                            if (freeFound && capacityFound)
                            {
                                break;
                            }
                        }

                    }

                    // A zero capacity would divide by zero, so such storages are dropped; for
                    // example free 30 and capacity 200 give 15 percent free.
                    if (!(capacity == 0) && freeFound && capacityFound)
                    {
                        freePercentage = (free / capacity) * 100;
                        // A storage key seen again keeps the first percentage computed for it.
                        if (!storagesWithFreeSpaceInPercent.ContainsKey(storages[i].Key))
                        {
                            storagesWithFreeSpaceInPercent.Add(storages[i].Key, freePercentage);
                        }
                    }

                    freeFound = false;
                    capacityFound = false;
                }

            }

            return storagesWithFreeSpaceInPercent;
        }

        // Checks each store by its percentage of free space and adds it and the matching utilization object to the page.
        private void AnalyzeStoragesByFreeSpace(ReportPage repPage, DataSets.DataSetVi dsVi)
        {
            Dictionary<string, float> storagesWithFreeSpaceInPercent = GetStoragesWithFreeSpaceInPercent(dsVi);
            if (storagesWithFreeSpaceInPercent != null)
            {
                bool showFreeStore = false;
                bool showMediumStore = false;
                bool showFullStore = false;
                float freeSpacePercent;

                foreach (var storage in storagesWithFreeSpaceInPercent)
                {

                    // The dictionary holds only keys, so the row is looked up again to draw it and
                    // to read its Type for the connector.
                    var storageRow = dsVi.DataTableObjects.FindByKey(storage.Key);
                    DataSetUtils_Visio.ReadVisioObject(storageRow, repPage);

                    // Turns free percentage into used percentage, which all the comparisons below
                    // use; 15% free gives 85 used, equal to the default large bound and so medium,
                    // 10% free gives 90 and full, 80% free gives 20 and free.
                    freeSpacePercent = 100 - storage.Value;

                    if (freeSpacePercent >= smallUtilizationPercent && freeSpacePercent <= largeUtilizationPercent)
                    {
                        // Each category object is added on the first storage that falls into it,
                        // so categories without storages never appear on the page.
                        if (!showMediumStore)
                        {
                            AddMediumDatastoreObject(repPage);
                            showMediumStore = true;
                        }
                        ConnectToMedium(repPage, storageRow);
                    }
                    else if (freeSpacePercent > largeUtilizationPercent)
                    {
                        if (!showFullStore)
                        {
                            AddFullDatastoreObject(repPage);
                            showFullStore = true;
                        }
                        ConnectToFull(repPage, storageRow);
                    }
                    else
                    {
                        if (!showFreeStore)
                        {
                            AddFreeDatastoreObject(repPage);
                            showFreeStore = true;
                        }
                        ConnectToFree(repPage, storageRow);
                    }
                }
            }
        }

        /// <summary>
        /// The connector runs from the category object to the storage, and its type joins the
        /// category prefix with the storage row's Type.
        /// </summary>
        private void ConnectToFull(ReportPage repPage, DataSets.DataSetVi.DataTableObjectsRow datastoreRow)
        {
            var eventConnector = new VisioConnectorInfo(FULL_DATASTORE_KEY, datastoreRow.Key,
                "FullDatastore" + datastoreRow.Type);

            repPage.AddVisioConnector(eventConnector, false);
        }

        private void ConnectToMedium(ReportPage repPage, DataSets.DataSetVi.DataTableObjectsRow datastoreRow)
        {
            var eventConnector = new VisioConnectorInfo(MEDIUM_DATASTORE_KEY, datastoreRow.Key,
                "MediumDatastore" + datastoreRow.Type);

            repPage.AddVisioConnector(eventConnector, false);
        }

        private void ConnectToFree(ReportPage repPage, DataSets.DataSetVi.DataTableObjectsRow datastoreRow)
        {
            var eventConnector = new VisioConnectorInfo(FREE_DATASTORE_KEY, datastoreRow.Key,
                "FreeDatastore" + datastoreRow.Type);

            repPage.AddVisioConnector(eventConnector, false);
        }

        private void AddFullDatastoreObject(ReportPage repPage)
        {
            // The caption embeds the current thresholds, so registry values show up in the page
            // text.
            string caption = String.Format("Over Utilized" + Environment.NewLine + "(more than {0}%)", largeUtilizationPercent);
            AddDatastoreUtilizationObject(repPage, FULL_DATASTORE_KEY, "FullDatastore", caption);
        }

        private void AddMediumDatastoreObject(ReportPage repPage)
        {
            string caption = String.Format("Normally Utilized" + Environment.NewLine + "({0}% to {1}%)", smallUtilizationPercent, largeUtilizationPercent);
            AddDatastoreUtilizationObject(repPage, MEDIUM_DATASTORE_KEY, "MediumDatastore", caption);
        }

        private void AddFreeDatastoreObject(ReportPage repPage)
        {
            string caption = String.Format("Under Utilized" + Environment.NewLine + "(less than {0}%)", smallUtilizationPercent);
            AddDatastoreUtilizationObject(repPage, FREE_DATASTORE_KEY, "FreeDatastore", caption);
        }

        /// <summary>
        /// The type string selects the shape and the key is what the connectors point at.
        /// </summary>
        private void AddDatastoreUtilizationObject(ReportPage repPage, string key, string type, string caption)
        {
            VisioObjInfo utilizationObject = new VisioObjInfo(type, key);
            utilizationObject.Caption = caption;
            repPage.AddVisioObjectInfo(utilizationObject);
        }

        /// <summary>
        /// Reads two optional values from the local machine registry; each may be absent on its
        /// own, and only a present value replaces its default.
        /// </summary>
        private void InitValuesRangeFromRegistry()
        {
            string registryPath = GetRegistryPath();
            object valueFree = null, valueFull = null;

            if (!String.IsNullOrEmpty(registryPath))
            {
                var registryKey = Registry.LocalMachine.OpenSubKey(registryPath);
                if (registryKey != null)
                    {
                        valueFree = registryKey.GetValue("FreePercentValue");
                        valueFull = registryKey.GetValue("FullPercentValue");
                }
            }

            if (valueFree != null)
                largeUtilizationPercent = (Int32)valueFree;

            if (valueFull != null)
                smallUtilizationPercent = (Int32)valueFull;
        }

        private string GetRegistryPath()
        {
            return "software\\cyleno\\Cyleno Report Viewer";
        }

        /// <summary>
        /// Signals that no storage rows were returned, carrying that case from
        /// GetStoragesWithFreeSpaceInPercent up to Create.
        /// </summary>
        private class NoStoresException : InvalidOperationException
        {

            public NoStoresException() : base("Storage was not returned.")
            {
            }

        }

    }
}
