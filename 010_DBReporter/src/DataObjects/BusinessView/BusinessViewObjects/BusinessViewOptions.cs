/*
 * Holds the business view's option set: a dashboard group number, flags that hide dashboard
 * sections or switch features, synchronization file and script paths with an enable flag, and a
 * version string. The class carries Serializable plus XmlInclude and SoapInclude attributes naming
 * its own type. The parameterless constructor serves the serializers and leaves every field at its
 * default, while the full constructor fills all eleven values. No setter validates its input.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{
	[Serializable] 
	[XmlInclude(typeof(DBReporter.DataObjects.BusinessView.BusinessViewObjects.BusinessViewOptions))] 
	[SoapInclude(typeof(DBReporter.DataObjects.BusinessView.BusinessViewObjects.BusinessViewOptions))] 	
	public class BusinessViewOptions 
	{
		
		/// <summary>
		/// An int with no range check, so zero or negative values are stored as given.
		/// </summary>
		int dashboardGroupNumber;
		
		bool disableCustomAttributeUpdates;
		bool useFlashCharts;
		bool hideDashboardVM;
		bool hideDashboardHost;
		bool hideDashboardStorage;
		bool hideDashboardCluster;

		string syncronizationFilePath;				
		string syncronizationScriptPath;				
		
		
		bool syncronizationScriptEnabled;
		
		string businessViewVersion;

		public int DashboardGroupNumber
		{
			set {dashboardGroupNumber = value;}
			get {return dashboardGroupNumber;}
		}		
		
		public bool DisableCustomAttributeUpdates
		{
			set {disableCustomAttributeUpdates = value;}
			get {return disableCustomAttributeUpdates;}
		}
		
		public bool UseFlashCharts
		{
			set {useFlashCharts = value;}
			get {return useFlashCharts;}
		}
		
		public bool HideDashboardVM
		{
			set {hideDashboardVM = value;}
			get {return hideDashboardVM;}
		}
		
		public bool HideDashboardHost
		{
			set {hideDashboardHost = value;}
			get {return hideDashboardHost;}
		}
		
		public bool HideDashboardStorage
		{
			set {hideDashboardStorage = value;}
			get {return hideDashboardStorage;}
		}
		
		public bool HideDashboardCluster
		{
			set {hideDashboardCluster = value;}
			get {return hideDashboardCluster;}
		}

		public string SyncronizationFilePath
		{
			set {syncronizationFilePath = value;}
			get {return syncronizationFilePath;}
		}		
		
		public string SyncronizationScriptPath
		{
			set {syncronizationScriptPath = value;}
			get {return syncronizationScriptPath;}
		}		
		
		public bool SyncronizationScriptEnabled
		{
			set {syncronizationScriptEnabled = value;}
			get {return syncronizationScriptEnabled;}
		}
				
		public string BusinessViewVersion
		{
			set {businessViewVersion = value;}
			get {return businessViewVersion;}
		}
		
		/// <summary>
		/// Parameterless constructor used by the XML and SOAP serializers.
		/// </summary>
		public BusinessViewOptions()
		{
		}

		/// <summary>
		/// Parameter order differs from field order. The file path, script flag, script path and
		/// version come first, then the group number and six flags, and i_Version lands in
		/// BusinessViewVersion. Seven parameters are bool, so a misplaced flag compiles and
		/// silently sets the wrong option.
		/// </summary>
		public BusinessViewOptions(string i_SyncronizationFilePath, bool i_SyncronizationScriptEnabled, string i_SyncronizationScriptPath, string i_Version,int i_DashboardGroupNumber,bool i_DisableCustomAttributeUpdates,bool i_UseFlashCharts,bool i_HideDashboardVM,bool i_HideDashboardHost,bool i_HideDashboardStorage,bool i_HideDashboardCluster)
		{
			this.DashboardGroupNumber=i_DashboardGroupNumber;
			this.DisableCustomAttributeUpdates=i_DisableCustomAttributeUpdates;
			this.UseFlashCharts=i_UseFlashCharts;
			this.HideDashboardVM=i_HideDashboardVM;
			this.HideDashboardHost=i_HideDashboardHost;
			this.HideDashboardStorage=i_HideDashboardStorage;
			this.HideDashboardCluster=i_HideDashboardCluster;

			this.SyncronizationFilePath = i_SyncronizationFilePath;						
			this.SyncronizationScriptPath = i_SyncronizationScriptPath;
			this.SyncronizationScriptEnabled = i_SyncronizationScriptEnabled;
			this.BusinessViewVersion = i_Version;
		}
		
	}
}
