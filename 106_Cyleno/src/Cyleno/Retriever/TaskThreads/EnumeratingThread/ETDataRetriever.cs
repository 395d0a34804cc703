/*
 * Opens a SOAP session to one container and pulls its inventory and tag data through that session.
 * Connect must run first: it stores the connection and the resolved root object that RetrieveData
 * and RetrieveTagsData read, and it clears the cached root name. Progress and warning events from
 * the inner retriever are forwarded to the shared ETProgress. SQL, thread-abort and cancellation
 * exceptions are rethrown unchanged, while SOAP faults are logged and rethrown as CommonException
 * carrying the parsed message.
 */
using System;
using System.Collections.Generic;

using Serilog;
using Cyleno.StructuredLogging;
using Microsoft.Data.SqlClient;

using DBCommon;
using DBReporter;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Visoap;
using Evteto.Calderex.Client;
using Evteto.Calderex.Vim;
using VISoap.TagsRetriever;
using Evteto.Calderex.Vim.Algorithms;
using Cyleno.ErrorHandling.Exceptions;
using MelneRio.NetSec;
using SelvoVio.Model;
using Cyleno.Retriever.HyperV;
using Cyleno.Visoap.ServerCollecting;
using static Cyleno.Visoap.ServerCollecting.CollectingTree;
using Utilities;

using VISoap;
using VISoap.PSHelper;
using SelvoVio.Net;
using SelvoVio.Net.Extensions;
using System.ServiceModel;
using Cyleno.Retriever.Utils;
using SelvoVio.Contracts.Model;

namespace Cyleno.Retriever.TaskThreads.EnumeratingThread
{
	class ETDataRetriever : IDisposable
	{
		private readonly LogHelper m_LogHelper;
		private readonly ETProgress m_Progress;
		private readonly Cyleno.Reporter.Shared.Enums.LicenseType _license;
		/// <summary>
		/// Null until Connect succeeds; RetrieveData refuses to run while it is null, and Dispose
		/// skips closing it.
		/// </summary>
		private CSoapConnection m_SoapConnection;

		private  ManagedObjectReference m_ValidRootObject;

		private EvteToContainer m_Container;
		private string m_RootObjectName;

		public CSoapConnection SoapConnection
		{
			get { return m_SoapConnection; }
		}

		public ManagedObjectReference ValidRootObject
		{
			get { return m_ValidRootObject; }
		}

		/// <summary>
		/// Reads the root object's name from the server on first use and caches it. An empty result
		/// fails the IsNullOrEmpty test, so a root without a name is queried again on every access.
		/// </summary>
		public String RootObjectName
		{
			get
			{
				if (String.IsNullOrEmpty(m_RootObjectName))
				{
					m_RootObjectName = getRootObjectName();
				}
				return m_RootObjectName;
			}
		}

        /// <summary>
        /// Set only when the inner retriever reports the host as excluded; RetrieveData then
        /// returns null instead of throwing.
        /// </summary>
        public bool ExcludedEntirely { get; set; }

		public ETDataRetriever(LogHelper logHelper, ETProgress progress, Cyleno.Reporter.Shared.Enums.LicenseType license)
		{
			m_Progress = progress;
			m_LogHelper = logHelper;
			_license = license;
		}

		/// <summary>
		/// The connection must exist before container info is written and before the root object is
		/// resolved against the server's root folder. Business-view connections skip writing
		/// container info. Resetting the cached name makes RootObjectName re-read it for the new
		/// root.
		/// </summary>
		public CSoapConnection Connect(EvteToContainer cont, bool isBV, INetSecPolicy netSecPolicy)
		{
			m_Container = cont;
			m_LogHelper.LogContainer(cont);

			m_LogHelper.LogConnecting(cont, BaseLog.LogSecureData);
			m_SoapConnection = SoapConnectionHelper.CreateSoapConnection(cont, netSecPolicy);

			m_LogHelper.LogConnected(cont);

			if (!isBV)
			{
				SoapConnectionHelper.SetContainerInfo(cont, m_SoapConnection.IsVC, m_SoapConnection.About);
			}

			m_Progress.IncrementTaskProgress("Initializing connection completed.", TaskSteps.TaskStepTimePercentDictionary["Initializing connection"]);

			m_ValidRootObject = SoapConnectionHelper.GetValidRootObject(cont, m_SoapConnection.Service.Content.rootFolder);
			m_RootObjectName = null;

			return m_SoapConnection;
		}

		/// <summary>
		/// Returns an empty string without calling the server when there is no root object, root
		/// key value or connection. A missing name property also yields an empty string.
		/// </summary>
		private string getRootObjectName()
		{
			if (m_ValidRootObject == null || string.IsNullOrEmpty(m_ValidRootObject.Value) || m_SoapConnection == null)
			{
				return string.Empty;
			}

			try
			{
				ObjectContent[] propertyValues = m_SoapConnection.RetrieveContentForObject(m_ValidRootObject, "name");
				object name = ObjectContentParser.RetrievePropertyForObject(m_ValidRootObject, "name", propertyValues);
				return name != null ? name.ToString() : string.Empty;
			}
			catch (Exception ex)
			{
				Utilities.BaseLog.WriteError(ex);

				// These three kinds pass through untouched, so database failures, aborts and
				// cancellations reach callers as they are. Everything else has its message logged
				// before it is converted or rethrown below.
				if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is System.OperationCanceledException)
					throw;

				if (VISoapErrorHandling.ISSoapException(ex))
				{
					String msg = VISoapErrorHandling.GetVISoapExceptionMessage(ex);
					m_LogHelper.LogTaskMessage(msg);
					throw new CommonException(msg);
				}
				m_LogHelper.LogTaskMessage(ex.Message);
				throw;
			}
		}

		public VICollectedData RetrieveData(List<String> datastoresToIgnoreNames)
		{
			return RetrieveData(false, datastoresToIgnoreNames);
		}
		/// <summary>
		/// Throws InvalidOperationException when Connect has not been called.
		/// </summary>
		public VICollectedData RetrieveData(bool isBV, List<String> datastoresToIgnoreNames)
		{
			if (m_SoapConnection == null)
				throw new InvalidOperationException("Retriever does not connected");

			return RetrieveData(m_SoapConnection, m_ValidRootObject, isBV, datastoresToIgnoreNames);
		}

		/// <summary>
		/// Business-view collection starts from the resolved root object. Normal collection instead
		/// passes its own copy of the shared excluded-node list.
		/// </summary>
		private VICollectedData RetrieveData(CSoapConnection soapConn, ManagedObjectReference validRootObject, bool isBV, List<String> datastoresToIgnoreNames)
		{
			BaseLog.WriteInfo("caldeRexCollectvCLS: {0}.", ReporterRegistrySettings.CaldeRexCollectVCls);

			VIDataRetriever retriever = null;
			if (isBV)
				retriever = new VIDataRetriever(soapConn, validRootObject, isBV, datastoresToIgnoreNames);
			else
			{
				List<String> excludedNodesList = new List<string>(DBReporter.DBClasses.ExcludedNodes.Nodes);
				retriever = new VIDataRetriever(soapConn, excludedNodesList, datastoresToIgnoreNames);
			}

			if (retriever == null)
				throw new InvalidOperationException("VIDataRetriever was not created. Business View: " + isBV);

			// Handlers are attached before RetrieveData so the inner retriever's progress reaches
			// the session.
			AddEventHandlersForRetriever(retriever);

			VICollectedData data = null;

			try
			{
				data = retriever.RetrieveData();
			}
			catch (HostExcludedException hex)
			{
				// Exclusion is not treated as an error: it is logged, flagged on ExcludedEntirely,
				// and null is returned.
				String detectionMessage = soapConn.Host + " excluded. Nothing to do.";
				m_LogHelper.LogMessage(detectionMessage);
                ExcludedEntirely = true;
			}
			catch (VINonExistentObjectException nsEx)
			{
				// A missing object is logged as a warning, and the task continues with null data.
				Utilities.BaseLog.WriteWarn(nsEx);
				m_LogHelper.LogTaskException(nsEx);
			}
			catch (Exception ex)
			{
				Utilities.BaseLog.WriteError(ex);

				if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is System.OperationCanceledException)
					throw;

				if (VISoapErrorHandling.ISSoapException(ex))
				{
					String msg = VISoapErrorHandling.GetVISoapExceptionMessage(ex);
					m_LogHelper.LogTaskMessage(msg);
					throw new CommonException(msg);
				}
				m_LogHelper.LogTaskMessage(ex.Message);
				throw;
			}

			return data;
		}

		private void AddEventHandlersForRetriever(VIDataRetriever retriever)
		{
			retriever.OnProgress += m_Progress.IncrementTaskProgress;
			retriever.OnWarning += m_Progress.IncrementTaskProgressWarning;
		}

		/// <summary>
		/// Closes the connection only when it and its service exist. Failures are logged and
		/// swallowed, apart from SQL, thread-abort and cancellation exceptions.
		/// </summary>
		public void Dispose()
		{
			try
			{
                if (m_SoapConnection != null && m_SoapConnection.Service != null)
				    m_SoapConnection.Dispose();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);

				if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is System.OperationCanceledException)
					throw;
			}
		}

		// Tags
		#region Tags
		internal StringKeyLowCaseDictionary<VISoap.TagsRetriever.Full_ID> RetrieveTagsData(EvteToContainer cont, ETDatabase.EvteToAdditionalData additionalData, ETDatabase.EvteToConfig vmwCfg)
		{
			// Tags are collected only through a virtual-center connection that is not on the
			// PowerCLI path and passes the API version check. Each other case logs and returns
			// null.
			if (!m_SoapConnection.IsVC)
			{
				BaseLog.WriteInfo("Collecting tags data enabled for virtual centers only.");
				return null;
			}
            if (TagsLayer.IsPowerCli(m_SoapConnection))
            {
                BaseLog.WriteInfo("Collecting EvteTo tags data via Inventory Service disabled.");
                return null;
            }
			if (!m_SoapConnection.ApiVersion.Is51orHigher())
			{
				BaseLog.WriteInfo("Can not collect tags data for infrastructure version " + m_SoapConnection.ApiVersion);
				return null;
			}

			var tagsData = new StringKeyLowCaseDictionary<VISoap.TagsRetriever.Full_ID>();            
		    
			try
			{
			    // The retriever's Objects and Links replace those on additionalData only if the
			    // whole retrieval succeeds, and ETDatabase saves them afterwards.
			    var tr = new TagsRetriever(m_SoapConnection, null);
			    tagsData = tr.RetrieveTagsData(vmwCfg);
			    additionalData.Objects = tr.Objects;
			    additionalData.Links = tr.Links;
			}
			catch (Exception ex)
			{
				if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is System.OperationCanceledException)
					throw;

				// Business View
				if (SchedulingService.ServiceShared.DBService.GetBVTagsSyncEnabled() || _license == Reporter.Shared.Enums.LicenseType.BusinessView)
				{
					// When business-view tag sync is on or the license is BusinessView, the
					// TagsJobFail setting makes a tag failure fatal. The session is marked
					// BackuppedWithErrors, which SetSessionStatus keeps final, and the exception
					// is rethrown.
					if (ReporterRegistrySettings.TagsJobFail)
					{
						m_Progress.SetSessionStatus(SessionStatus.BackuppedWithErrors);
						throw;
					}
				}

				// A TagsWarningException becomes a progress warning, which also raises the session
				// status to SuccessWithWarning. Other failures are only logged at Warning
				// severity. Either way null is returned, not a partial dictionary.
				if (ex is TagsWarningException)
				{
					String details = "Failed to collect EvteTo caldeRex tags data " + ex.Message;
					BaseLog.WriteError(details);
					m_Progress.IncrementTaskProgressWarning(details, 0);
				}
				else
				{
					BaseLog.WriteError("Failed to collect EvteTo caldeRex tags data", ex);
					m_LogHelper.LogMessage("Failed to collect EvteTo caldeRex tags data" + Environment.NewLine + ex.Message, Severity.Warning);
				}

				tagsData = null;
			}
			return tagsData;
		}
		#endregion

	}
}
