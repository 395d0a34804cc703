using System;
using System.Collections.Generic;
using DataSets;
using DBCommon;
using DBPrivate;
using DBReporter.DataAdapters;
using MelneRio.Enums;
using Utilities;

namespace DBReporter
{
    /// <summary>
    /// Writes the objects and links of a collection (DBObject, ObjectPropertyRow) to the reporter
    /// database through DBProvider's object and property procedures (reporter.AddObjectRow,
    /// reporter.AddObjectPropertyRow), under a writer session of its own (reporter.AddDBWriterSession)
    /// that stamps every row it writes. Callers hold WriteSyncMutex around each call.
    /// </summary>
    public partial class DBWriter
    {
        private TaskSession _session;
        private string _rootObjectKey;
        private bool _withBusinessView;
        private List<string> _datastoresToIgnoreAbsentFiles = new List<string>();
        private string _vcObjectKey;
        private string _vcObjectName;
        private string _hostName;
        private EventCollectingConfig _config = new EventCollectingConfig();
        private ProductType _productType;
        private ReporterTaskType _taskType;

        /// <summary>
        /// The database IDs of the objects under the root, read when the writer is prepared, with
        /// the objects it wrote and those attached since.
        /// </summary>
        private readonly StringKeyLowCaseDictionary<int> _objectIds = new StringKeyLowCaseDictionary<int>();

        /// <summary>
        /// Progress of the writing, as the collection's progress takes it.
        /// </summary>
        public event ProgressEventHandler OnProgress;

        /// <summary>
        /// The writer session of the last PrepareToWork; -1 while the writer was never prepared.
        /// </summary>
        public int DBWriterSessionID { get; private set; } = -1;

        /// <summary>
        /// Binds the writer to a task session; it is prepared (PrepareToWork) before it writes.
        /// </summary>
        public void Initialize(TaskSession session)
        {
            _session = session ?? throw new ArgumentNullException(nameof(session));
            DBWriterSessionID = -1;
            _objectIds.Clear();
        }

        /// <summary>
        /// Opens a writer session for the task session and reads the IDs of the objects already
        /// stored under the root, so that objects and links written later find their rows.
        /// </summary>
        public void PrepareToWork(string rootObjectKey, bool withBusinessView, List<string> datastoresToIgnoreAbsentFiles,
            string vcObjectKey, string vcObjectName, EventCollectingConfig config, ProductType productType, string hostName,
            ReporterTaskType taskType)
        {
            if (_session == null)
            {
                throw new InvalidOperationException("DBWriter is not initialized");
            }

            _rootObjectKey = rootObjectKey;
            _withBusinessView = withBusinessView;
            _datastoresToIgnoreAbsentFiles = datastoresToIgnoreAbsentFiles ?? new List<string>();
            _vcObjectKey = vcObjectKey;
            _vcObjectName = vcObjectName;
            _config = config ?? new EventCollectingConfig();
            _productType = productType;
            _hostName = hostName;
            _taskType = taskType;

            BaseLog.WriteInfo("DBWriter: {0} task session {1}, root {2}, server {3} ({4}), product {5}, {6} datastores without absent files",
                _taskType, _session.ID, _rootObjectKey, _vcObjectName ?? _hostName, _vcObjectKey, _productType, _datastoresToIgnoreAbsentFiles.Count);

            DBWriterSessionID = DBProvider.Common.AddDBWriterSession(_session.ID);
            _objectIds.Clear();
            foreach (var pair in DBProvider.Common.GetObjectKeysIDsFromRoot(0, _rootObjectKey, DBWriterSessionID, _withBusinessView, SchemaProduct).Pairs)
            {
                _objectIds[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// The schema the rows go to: the business view's for a business-view writer, else the
        /// reporter's (DBProvider.GetSchemaName knows only these two products).
        /// </summary>
        private ProductType SchemaProduct => _withBusinessView ? ProductType.BusinessView : ProductType.Reporter;

        /// <summary>
        /// True when the object is stored under the root, was written by this writer or attached to it.
        /// </summary>
        public bool IsObjectExistsInDB(string objectKey)
        {
            return !string.IsNullOrEmpty(objectKey) && _objectIds.ContainsKey(objectKey);
        }

        /// <summary>
        /// Makes objects stored elsewhere (key and ID) known to the writer, so links to them resolve.
        /// </summary>
        public void AttachDBObjects(IEnumerable<KeyValuePair<string, int>> pairs)
        {
            foreach (var pair in pairs)
            {
                _objectIds[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// Writes one scope of objects with their properties. With the collecting configuration's
        /// flags, VM files are left out and the root keeps no parent property.
        /// </summary>
        public void WriteObjects(List<DBObject> objects)
        {
            EnsurePrepared();
            if (objects == null || objects.Count == 0)
            {
                return;
            }

            var written = 0;
            using (var sqlCon = new SqlConnectionExt(DBProvider.ConnectionString))
            {
                foreach (var obj in objects)
                {
                    if (_config.ignoreVMFiles && obj.ObjRow.ObjectType == VIObjectType.VMFile)
                    {
                        continue;
                    }

                    obj.ObjRow.CreationID = DBWriterSessionID;
                    var objectId = DBProvider.Common.AddObject_(obj.ObjRow, sqlCon.Connection, SchemaProduct);
                    obj.ObjRow.ID = objectId;
                    _objectIds[obj.ObjRow.ObjectKey] = objectId;

                    var isRoot = string.Equals(obj.ObjRow.ObjectKey, _rootObjectKey, StringComparison.OrdinalIgnoreCase);
                    foreach (var prop in obj.PropertyRows)
                    {
                        if (isRoot && _config.ignoreParentPropertyForRoot && prop.HasParent())
                        {
                            continue;
                        }

                        WriteProperty(prop, objectId, sqlCon);
                    }

                    written++;
                }
            }

            Progress($"{written} objects saved to database.");
        }

        /// <summary>
        /// Writes the links, keyed by the child's key, with the parent's key as the value: each becomes
        /// a property of the child whose parent is the parent's row. Links whose child is not stored
        /// are skipped, as are the root's own links when the configuration says so.
        /// </summary>
        public void WriteObjectsLast(IDictionary<string, List<ObjectPropertyRow>> links)
        {
            EnsurePrepared();
            if (links == null || links.Count == 0)
            {
                return;
            }

            var written = 0;
            using (var sqlCon = new SqlConnectionExt(DBProvider.ConnectionString))
            {
                foreach (var link in links)
                {
                    if (!_objectIds.TryGetValue(link.Key, out var childId))
                    {
                        continue;
                    }

                    if (_config.ignoreRootLinkProperties && string.Equals(link.Key, _rootObjectKey, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    foreach (var row in link.Value)
                    {
                        row.ParentID = row.Value != null && _objectIds.TryGetValue(row.Value, out var parentId) ? parentId : (int?)null;
                        WriteProperty(row, childId, sqlCon);
                        written++;
                    }
                }
            }

            Progress($"{written} links saved to database.");
        }

        /// <summary>
        /// Computes the aggregate properties (reporter.GetAggregatePropertiesProcedures: sums, counts,
        /// cluster and location properties) of the objects under the root for this writer session.
        /// </summary>
        public void DoWriteAggregateProperties()
        {
            EnsurePrepared();
            // A root not stored yet aggregates under root 0, all roots.
            _objectIds.TryGetValue(_rootObjectKey, out var rootId);
            using var sqlCon = new SqlConnectionExt(DBProvider.ConnectionString);
            DBProvider.Common.UpdateAggregateProperties(DBWriterSessionID, rootId, sqlCon.Connection);
            Progress("Aggregate properties saved.");
        }

        /// <summary>
        /// Refreshes the latest object properties table (reporter.FillLatestObjectProperties).
        /// </summary>
        public void FillLatestObjectProperties()
        {
            EnsurePrepared();
            var rows = DBProvider.Common.FillLatestObjectProperties();
            BaseLog.WriteInfo("DBWriter: latest object properties filled ({0}).", rows);
        }

        private void WriteProperty(ObjectPropertyRow prop, int objectId, SqlConnectionExt sqlCon)
        {
            prop.ObjectID = objectId;
            prop.CreationID = DBWriterSessionID;
            prop.ModificationID = DBWriterSessionID;
            DBProvider.Common.AddProperty_(prop, sqlCon.Connection, SchemaProduct);
        }

        private void EnsurePrepared()
        {
            if (DBWriterSessionID < 0)
            {
                throw new InvalidOperationException("DBWriter is not prepared to work");
            }
        }

        private void Progress(string message)
        {
            OnProgress?.Invoke(message, 0, out _);
        }
    }
}
