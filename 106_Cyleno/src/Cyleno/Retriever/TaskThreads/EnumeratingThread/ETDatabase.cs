/*
 * Writes collected objects into the reporting database through one DBWriter per instance, taking
 * the shared DBWriter.WriteSyncMutex around every writer call. Each save path first re-prepares
 * the writer for its root object key, then writes objects in one or more non-final batches. It
 * finishes with a last call that writes the link dictionary held in m_links. For EvteTo data, a
 * dataset generator raises ScopeFilled events, each of which writes a batch, and LinkScopeFilled
 * events, which replace m_links; tag objects and links are saved and merged afterwards. Hyper-V
 * and backup paths receive ready-made objects and links, and every path ends by recording the
 * session status on ETProgress.
 */
using System;
using System.Collections.Generic;
using Serilog;
using Cyleno.StructuredLogging;
using Microsoft.Data.SqlClient;

using DataSets;
using DBReporter;
using DBCommon;
using DBPrivate;
using VIDatasetCreator;
using Cyleno.Visoap;
using VISoap.PSHelper;
using Utilities;
using Cyleno.Retriever.TaskThreads.EnumeratingThread;
using VISoap.TagsRetriever;
using Cyleno.Retriever.Utils;
using Cyleno.Reporter.Shared;
using BaseLog = Utilities.BaseLog;
using ProductType = Cyleno.Reporter.Shared.Enums.ProductType;

namespace Cyleno.Retriever.TaskThreads.EnumeratingThread
{
	class ETDatabase
	{
		/// <summary>
		/// Bound to the session in the constructor; its progress events feed ETProgress.
		/// </summary>
		private DBWriter m_DBWriter = new DBWriter();

		private readonly TaskSession m_Session;
		private readonly ETProgress m_Progress;
		private readonly LogHelper m_LogHelper;
		private readonly ProductType m_ProdType;

		private ETTags m_etTags;

		public ETDatabase(ETProgress progress, LogHelper logHelper, TaskSession session, ProductType prodType)
		{
			m_Session = session;
			m_Progress = progress;
			m_LogHelper = logHelper;
			m_ProdType = prodType;

			m_etTags = new ETTags(m_Progress, m_LogHelper);

			m_DBWriter.Initialize(m_Session);
			m_DBWriter.OnProgress += m_Progress.IncrementTaskProgress;
		}

		#region DatabaseMethods

	    public int DBWriterSessionID
	    {
	        get { return m_DBWriter.DBWriterSessionID; }
	    }

	    /// <summary>
	    /// Link rows keyed by object key, looked up case-insensitively at first. The final write
	    /// consumes whatever this holds. Several paths replace it outright, and the comparer then
	    /// comes from the supplied dictionary.
	    /// </summary>
	    private IDictionary<string, List<DataSets.ObjectPropertyRow>> m_links = new Dictionary<string, List<ObjectPropertyRow>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// A last call ignores vcObjects and writes m_links instead. The mutex is released in
		/// finally even when an exception is rethrown.
		/// </summary>
		private SessionStatus SaveObjectsToDataBase(List<DBObject> vcObjects, bool isLastCall)
		{
            DBWriter.WriteSyncMutex.WaitOne();

			try
			{
				Utilities.BaseLog.WriteInfo("Stepped into lock section in SaveObjectsToDataBase method");

				try
				{
					if (isLastCall)
						m_DBWriter.WriteObjectsLast(m_links);
					else
						m_DBWriter.WriteObjects(vcObjects);
				}
				catch (Exception ex)
				{
					m_Progress.IncrementTaskProgressSeverity("Saving part of data to database failed. See '" + Cyleno.Reporter.Shared.SharedConstants.LogDirectory + "' for details.", 0, Severity.Error);
					Utilities.BaseLog.WriteError(ex);

					// SQL, thread-abort and cancellation errors propagate. Any other write failure
					// is reported and returned as BackuppedWithErrors for the caller to record.
					if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is System.OperationCanceledException)
						throw;

					return SessionStatus.BackuppedWithErrors;
				}
			}
			finally 
			{
                DBWriter.WriteSyncMutex.ReleaseMutex();
			}

			Utilities.BaseLog.WriteInfo("Stepped out of lock section in SaveObjectsToDataBase method");

			return SessionStatus.Backupped;
		}
		/// <summary>
		/// Prepares the writer with default keys if it has no session yet, then runs the aggregate
		/// step under the mutex. FillLatestObjectProperties follows the same pattern.
		/// </summary>
		public void DoWriteAggregateProperties()
		{
			InitDBWriter();

            DBWriter.WriteSyncMutex.WaitOne();

			try
			{
				m_DBWriter.DoWriteAggregateProperties();
			}
			finally
			{
                DBWriter.WriteSyncMutex.ReleaseMutex();
			}
		}

		public void FillLatestObjectProperties()
		{
			InitDBWriter();

            DBWriter.WriteSyncMutex.WaitOne();

			try
			{
				m_DBWriter.FillLatestObjectProperties();
			}
			finally
			{
                DBWriter.WriteSyncMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// A negative writer session ID means the writer has not been prepared; once it has been,
		/// this call does nothing.
		/// </summary>
		public void InitDBWriter()
		{
			if (m_DBWriter.DBWriterSessionID < 0)
				ReInitDBWriter("_VI_", false, new List<string>(), "_VI_", null, new EventCollectingConfig() ,null);
		}

        /// <summary>
        /// Binds the writer to a root object, container and event settings for the current task
        /// type. It must run before the SaveObjectsToDataBase calls of that save.
        /// </summary>
        private void ReInitDBWriter(string rootObjectKey, bool withBusinessView, List<string> datastoresToIgnoreAbsentFiles, string vcObjectKey, string vcObjectName, EventCollectingConfig config, string hostName)
		{
            DBWriter.WriteSyncMutex.WaitOne();

			try
			{
				Utilities.BaseLog.WriteInfo("Stepped into lock section in ReInitDBWriter method");

				m_DBWriter.PrepareToWork(rootObjectKey, withBusinessView, datastoresToIgnoreAbsentFiles, vcObjectKey, vcObjectName, config, m_ProdType, hostName, m_Session.TaskType);
			}
			finally
			{
                DBWriter.WriteSyncMutex.ReleaseMutex();
			}

			Utilities.BaseLog.WriteInfo("Stepped out of lock section in ReInitDBWriter method");
		}

		#endregion

		#region EvteTo

		private void AddEventHandlerForGenerator(VIDataSetGenerator generator)
		{
			generator.OnProgress += m_Progress.IncrementTaskProgress;
			generator.OnWarning += m_Progress.IncrementTaskProgressWarning;

			// Each filled scope is written at once, so objects reach the database batch by batch
			// while the generator runs.
			generator.ScopeFilled += Generator_OnScopeFilled;

			generator.LinkScopeFilled += Generator_LinkScopeFilled;
		}

		/// <summary>
		/// Records the batch status, then throws on failure so the error propagates into the code
		/// that raised ScopeFilled.
		/// </summary>
		private void Generator_OnScopeFilled(object sender, ObjectScopeArgs e)
		{
			SessionStatus status = SaveObjectsToDataBase(e.vcObjects, false);
			m_Progress.SetSessionStatus(status);

			if (status == SessionStatus.BackuppedWithErrors)
				throw new DBScopeFillingError();
		}

		private void Generator_LinkScopeFilled(object sender, LinkScopeArgs e)
		{
			// Replaces rather than merges; AddLinksToDictionary later merges tag links into
			// whatever this leaves.
			m_links = e.links;
		}

		public class EvteToConfig : TagsRetriever.IVMWareConfig
		{
			public string RootObjectKey { get; set; }
			public string HostName { get; set; }
			public string VCObjectKey { get; set; }

			public List<string> DatastoresToIgnoreAbsentFiles { get; set; }
		}

		/// <summary>
		/// Builds a second generator over the same connection and data only to derive the keys and
		/// host name the tags retriever needs.
		/// </summary>
		public static EvteToConfig CreateEvteToConfig(ETDataRetriever etRetriever, VICollectedData data)
		{
			EvteToConfig vmwCfg = new EvteToConfig();

			VIDataSetGenerator generator = VIDataSetGenerator.Create(etRetriever.SoapConnection, data);

			vmwCfg.DatastoresToIgnoreAbsentFiles = generator.GetDatastoresToIgnoreAbsentFiles();
			vmwCfg.RootObjectKey = generator.GenerateRootObjectKey(etRetriever.ValidRootObject);
			vmwCfg.VCObjectKey = generator.GenerateObjectKeyForVC();
			vmwCfg.HostName = generator.GetHostName();

			return vmwCfg;
		}

        public class EvteToAdditionalData
		{
			public EvteToAdditionalData()
			{
				Objects = new List<DBObject>();
				Links = new Dictionary<string, List<DataSets.ObjectPropertyRow>>(StringComparer.OrdinalIgnoreCase);
			}

			/// <summary>
			/// Left null unless the caller fills them, and passed to FillDataSet as given.
			/// </summary>
			public IList<Baseline> Baselines { get; set; }
			public IList<HostBaselineStatus> HostBaselineStatuses { get; set; }

			public List<DBObject> Objects { get; set; }
			public IDictionary<string, List<DataSets.ObjectPropertyRow>> Links { get; set; }
		}

		/// <summary>
		/// Overload that saves without baselines or prepared tag data.
		/// </summary>
		public void SaveToDatabaseEvteTo(EvteToContainer cont, ETDataRetriever etRetriever, VIDatasetCreator.Config config, VICollectedData data)
		{
			EvteToAdditionalData additionalData = new EvteToAdditionalData();
			additionalData.Objects = new List<DBObject>();
			additionalData.Links = new Dictionary<string, List<DataSets.ObjectPropertyRow>>(StringComparer.OrdinalIgnoreCase);

			SaveToDatabaseEvteTo(cont, etRetriever, config, data, additionalData);
		}
		/// <summary>
		/// The steps run in this order: prepare the writer, attach handlers, fill the dataset
		/// (which writes scopes and sets m_links), fetch tags into additionalData, save tag
		/// objects, merge tag links, then make the final write.
		/// </summary>
		public void SaveToDatabaseEvteTo(EvteToContainer cont, ETDataRetriever etRetriever, VIDatasetCreator.Config config, VICollectedData data, EvteToAdditionalData additionalData)
		{
			ReporterLog.LogMessage("Entered to SaveToDatabaseEvteTo lock. SessioID: " + m_Session.ID);

			VIDataSetGenerator generator = VIDataSetGenerator.Create(etRetriever.SoapConnection, data);

			List<String> datastoresToIgnoreAbsentFiles = generator.GetDatastoresToIgnoreAbsentFiles();

			EventCollectingConfig ecc = new EventCollectingConfig();
			// For cost calculation rooted at a single virtual machine, event collection ignores
			// the root's parent property, the root's link properties and the VM files.
			if (m_Session.TaskType == MelneRio.Enums.ReporterTaskType.CostCalculation)
			{
				if (VITypeHelper.IsVirtualMachine(etRetriever.ValidRootObject))
				{
					ecc.ignoreParentPropertyForRoot = true;
					ecc.ignoreRootLinkProperties = true;
					ecc.ignoreVMFiles = true;
				}
			}

			bool withBusinessView = false;

			ReInitDBWriter(
				generator.GenerateRootObjectKey(etRetriever.ValidRootObject), 
				withBusinessView, 
				datastoresToIgnoreAbsentFiles, 
				generator.GenerateObjectKeyForVC(), 
				generator.GetHostName(),
                ecc,
				generator.GetHostName()
				);

			AddEventHandlerForGenerator(generator);

			m_Progress.IncrementTaskProgress("Saving data to database...", 0);
			generator.FillDataSet(
				config, 
				"Protection",
				etRetriever.ValidRootObject,
				data,
				additionalData.Baselines,
				additionalData.HostBaselineStatuses
				);

			EvteToConfig vmwCfg = CreateEvteToConfig(etRetriever, data);

			TagsLayer.LogTagsRegisterSettings();

			// With tags disabled for the host, additionalData stays as the caller passed it, and
			// the two saves below use only that content.
			if (TagsLayer.IsTagsDisabledForHost(cont.Host))
			{
				BaseLog.WriteInfo("Tags retrieving for host: {0} is disabled.", cont.Host);
			}
			else
			{ 
				m_etTags.RetrieveTagsData(cont, etRetriever, additionalData, vmwCfg);
			}

			// If the tag objects fail to save, the links are not written and the failed save's
			// status is recorded.
			SessionStatus status = SaveObjectsToDataBase(additionalData.Objects, false);
			if (status != SessionStatus.Backupped)
			{
				m_Progress.SetSessionStatus(status);
				return;
			}

			AddLinksToDictionary(additionalData);

			// The final call writes the merged links, and its status is recorded after the
			// progress message even when it reports errors.
			status = SaveObjectsToDataBase(null, true);
			m_Progress.IncrementTaskProgress("VI data saved.", 0);
			m_Progress.SetSessionStatus(status);
		}

		/// <summary>
		/// An absent dictionary is simply replaced by the added one. For an existing key, only rows
		/// not already in its list are appended, judged by the row type's equality; a new key takes
		/// the added list itself. Example: {"vm-1": [a]} merged with {"vm-1": [a, b]} gives
		/// {"vm-1": [a, b]}.
		/// </summary>
		private void AddLinksToDictionary(EvteToAdditionalData additionalData)
		{
			if (m_links == null)
			{
				m_links = additionalData.Links;
				return;
			}

			foreach (var addedLink in additionalData.Links)
			{
				List<DataSets.ObjectPropertyRow> props;
				if (m_links.TryGetValue(addedLink.Key, out props))
				{
					foreach (var addedProp in addedLink.Value)
					{
						if (!props.Contains(addedProp))
							props.Add(addedProp);
					}
				}
				else
				{
					m_links.Add(addedLink.Key, addedLink.Value);
				}
			}
		}
		#endregion

		#region HyperV
		public void SaveToDatabaseHyperV(List<DataSets.DBObject> objects, string hyperVServer, string hyperVServerObjectKey, IDictionary<string, List<DataSets.ObjectPropertyRow>> links)
		{
			SaveToDatabase(objects, hyperVServer, hyperVServerObjectKey, links);
        }
        /// <summary>
        /// The supplied links become m_links before the writer is prepared. The root key doubles as
        /// the VC key, and the container name serves as both object name and host name.
        /// </summary>
        public void SaveToDatabase(List<DBObject> objects, string container, string rootObjectKey, IDictionary<string, List<DataSets.ObjectPropertyRow>> links)
        {
            ReporterLog.LogMessage("Entered to SaveToDatabaseHyperV lock. SessioID: " + m_Session.ID);

            m_links = links;

            this.ReInitDBWriter(
                rootObjectKey,
                false,
                new List<string>(),
                rootObjectKey,
                container,
                new EventCollectingConfig(),
                container
                );

            m_Progress.IncrementTaskProgress("Saving data to database...", 0);
            SessionStatus status = SaveObjectsToDataBase(objects, false);

            // A failed object batch skips the final link write; its status is recorded and the
            // method returns.
            if (status != SessionStatus.Backupped)
            {
                m_Progress.SetSessionStatus(status);
                return;
            }

            status = SaveObjectsToDataBase(null, true);
            m_Progress.IncrementTaskProgress("VI data saved.", 0);
            m_Progress.SetSessionStatus(status);
        }

		#endregion

		#region Backup
		/// <summary>
		/// Follows the same sequence as SaveToDatabase, with backup server objects attached before
		/// the write.
		/// </summary>
		public void SaveToDatabaseBackup(List<DataSets.DBObject> objects, string backupCont, string backupContObjectKey, IDictionary<string, List<DataSets.ObjectPropertyRow>> links)
		{
            ReporterLog.LogMessage("Entered to SaveToDatabaseBackup lock. SessioID: " + m_Session.ID);

			m_links = links;

			this.ReInitDBWriter(
				backupContObjectKey,
				false,
				new List<string>(),
				backupContObjectKey,
				backupCont,
				new EventCollectingConfig(),
				backupCont
				);

			GetBackupServers(objects);

			m_Progress.IncrementTaskProgress("Saving data to database...", 0);
			SessionStatus status = SaveObjectsToDataBase(objects, false);

			if (status != SessionStatus.Backupped)
			{
				m_Progress.SetSessionStatus(status);
				return;
			}

			status = SaveObjectsToDataBase(null, true);
			m_Progress.IncrementTaskProgress("VI data saved.", 0);
			m_Progress.SetSessionStatus(status);
		}

		/// <summary>
		/// Collects keys of BackupServer objects not yet in the database, resolves IDs for them
		/// under the mutex and attaches the resulting pairs to the writer. An empty key list still
		/// makes the lookup call.
		/// </summary>
		private void GetBackupServers(List<DBObject> objects)
		{
			List<string> backupServersKeys = new List<string>();

			foreach (DBObject obj in objects)
			{
				if ((obj.ObjRow.ObjectType == VIObjectType.BackupServer)&&(!m_DBWriter.IsObjectExistsInDB(obj.ObjRow.ObjectKey)))
					backupServersKeys.Add(obj.ObjRow.ObjectKey);
			}

            DBWriter.WriteSyncMutex.WaitOne();
			try
			{
				var ids = DBProvider.Common.GetObjectKeysIDsFromRootXml(0, backupServersKeys.ToArray(), m_DBWriter.DBWriterSessionID, false, ProductType.Unknown);
				m_DBWriter.AttachDBObjects(ids.Pairs);
			}
			finally
			{
                DBWriter.WriteSyncMutex.ReleaseMutex();
			}
		}
		#endregion

		#region ProseccPostProc
		/// <summary>
		/// Static wrappers that run the database's post-processing and business-view
		/// synchronisation for a session ID.
		/// </summary>
		public static void ExecutePostProcessingProcedure(int SessionID)
		{
			DBProvider.Common.ExecutePostProcessingCollectionJobProcedures(SessionID);
		}

		public static void SyncronizeBusinessviewProperties(int SessionID)
		{
			DBProvider.Common.SyncronizeBusinessviewProperties(SessionID);
        }
		#endregion
	}

    /// <summary>
    /// Exception during database filling 
    /// </summary>
    class DBScopeFillingError : Exception
    {
        /// <summary>
        /// Message used by the parameterless constructor, the one Generator_OnScopeFilled throws.
        /// </summary>
        private const string DEFAULT_MESSAGE = "Saving part of data to database failed.";

        public DBScopeFillingError() : base(DEFAULT_MESSAGE) { }

        public DBScopeFillingError(String msg) : base(msg) { }
    }
}
