/*
 * Wraps businessview.SetServerSettings for PRBase and declares fourteen inputs: two Int32 values,
 * two strings with a declared size of 2048, and ten Booleans. The parameterless constructor builds
 * the parameter list, and the connection and transaction constructors chain to it. The long
 * constructor chains through the connection one, then writes every value through the matching
 * write-only property. Each property only hands its value to SetValue under the parameter name, so
 * the name strings in the setters must match those given to AddParameter.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class SetServerSettings : PRBase
	{
		public SetServerSettings() : base("businessview.SetServerSettings")
		{		
			// Int32 parameters carry 10 in the fifth numeric slot, while Boolean ones carry zeros
			// throughout. The spelling Syncronization below is part of the parameter names and
			// must stay exactly as written so it matches the setters.
			AddParameter("@SizeMeasureValues", ParameterDirection.Input,"SizeMeasureValues", DbType.Int32, 10, 0, 0);				
			AddParameter("@ReadOnlyMode", ParameterDirection.Input,"ReadOnlyMode", DbType.Boolean, 0, 0, 0);				
			AddParameter("@DashboardGroupNumber", ParameterDirection.Input,"DashboardGroupNumber", DbType.Int32, 10, 0, 0);				
			// Both CSV strings declare 2048 in the size slot, the largest fixed size in this list.
			AddParameter("@CSVSyncronizationPath", ParameterDirection.Input,"CSVSyncronizationPath", DbType.String, 0, 0, 2048);				
			AddParameter("@EnableCSVSyncronizationScript", ParameterDirection.Input,"EnableCSVSyncronizationScript", DbType.Boolean, 0, 0, 0);				
			AddParameter("@CSVSyncronizationScript", ParameterDirection.Input,"CSVSyncronizationScript", DbType.String, 0, 0, 2048);				
			AddParameter("@UseFlashCharts", ParameterDirection.Input,"UseFlashCharts", DbType.Boolean, 0, 0, 0);				
			AddParameter("@HideDashboardVM", ParameterDirection.Input,"HideDashboardVM", DbType.Boolean, 0, 0, 0);				
			AddParameter("@HideDashboardHost", ParameterDirection.Input,"HideDashboardHost", DbType.Boolean, 0, 0, 0);				
			AddParameter("@HideDashboardStorage", ParameterDirection.Input,"HideDashboardStorage", DbType.Boolean, 0, 0, 0);				
			AddParameter("@HideDashboardCluster", ParameterDirection.Input,"HideDashboardCluster", DbType.Boolean, 0, 0, 0);				
			AddParameter("@ClearWebCache", ParameterDirection.Input,"ClearWebCache", DbType.Boolean, 0, 0, 0);				
			AddParameter("@SortByName", ParameterDirection.Input,"SortByName", DbType.Boolean, 0, 0, 0);				
			AddParameter("@UseTags", ParameterDirection.Input,"UseTags", DbType.Boolean, 0, 0, 0);			
		}
		
		public SetServerSettings(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public SetServerSettings(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		/// <summary>
		/// Takes every value by position in the same order as the AddParameter calls. It sets no
		/// transaction because it chains through this(connection); a caller that needs a
		/// transaction uses the two-argument constructor and then the setters.
		/// </summary>
		public SetServerSettings(SqlConnection connection, int _sizeMeasureValues, bool _readOnlyMode, int _dashboardGroupNumber, string _csvSyncronizationPath, bool _enableCSVSyncronizationScript, string _csvSyncronizationScript, bool _useFlashCharts, bool _hideDashboardVM, bool _hideDashboardHost, bool _hideDashboardStorage, bool _hideDashboardCluster, bool _clearWebCache, bool _sortByName, bool _useTags) : this(connection)
		{
			SizeMeasureValues = _sizeMeasureValues;
			ReadOnlyMode = _readOnlyMode;
			DashboardGroupNumber = _dashboardGroupNumber;
			CSVSyncronizationPath = _csvSyncronizationPath;
			EnableCSVSyncronizationScript = _enableCSVSyncronizationScript;
			CSVSyncronizationScript = _csvSyncronizationScript;
			UseFlashCharts = _useFlashCharts;
			HideDashboardVM = _hideDashboardVM;
			HideDashboardHost = _hideDashboardHost;
			HideDashboardStorage = _hideDashboardStorage;
			HideDashboardCluster = _hideDashboardCluster;
			ClearWebCache = _clearWebCache;
			SortByName = _sortByName;
			UseTags = _useTags;
		} 		

		/// <summary>
		/// Like every property here it is write-only, so a value cannot be read back through this
		/// class once it is set.
		/// </summary>
		public int SizeMeasureValues
		{
			set { SetValue("@SizeMeasureValues", value); }
		}

		public bool ReadOnlyMode
		{
			set { SetValue("@ReadOnlyMode", value); }
		}

		public int DashboardGroupNumber
		{
			set { SetValue("@DashboardGroupNumber", value); }
		}

		public string CSVSyncronizationPath
		{
			set { SetValue("@CSVSyncronizationPath", value); }
		}

		public bool EnableCSVSyncronizationScript
		{
			set { SetValue("@EnableCSVSyncronizationScript", value); }
		}

		public string CSVSyncronizationScript
		{
			set { SetValue("@CSVSyncronizationScript", value); }
		}

		public bool UseFlashCharts
		{
			set { SetValue("@UseFlashCharts", value); }
		}

		public bool HideDashboardVM
		{
			set { SetValue("@HideDashboardVM", value); }
		}

		public bool HideDashboardHost
		{
			set { SetValue("@HideDashboardHost", value); }
		}

		public bool HideDashboardStorage
		{
			set { SetValue("@HideDashboardStorage", value); }
		}

		public bool HideDashboardCluster
		{
			set { SetValue("@HideDashboardCluster", value); }
		}

		public bool ClearWebCache
		{
			set { SetValue("@ClearWebCache", value); }
		}

		public bool SortByName
		{
			set { SetValue("@SortByName", value); }
		}

		public bool UseTags
		{
			set { SetValue("@UseTags", value); }
		}

	}
}
