/*
 * Holds one server settings record: a size measure value, read-only mode, the dashboard group
 * number, and a CSV synchronization path and script with an enable flag. It also holds flags for
 * charting, hiding dashboard sections, clearing the web cache, sorting by name and using tags. It
 * has no base class and no ID. The two path strings are the only checked values. The full
 * constructor assigns everything through the properties, so a string over 2048 characters, or a
 * null one, throws partway through.
 */
namespace DBReporter.DataObjects.BusinessView
{
    public class ServerSettingsRow
    {
        /// <summary>
        /// An int taken as given, with no range enforced.
        /// </summary>
        private int _sizeMeasureValues;
        private bool _readOnlyMode;
        private int _dashboardGroupNumber;
        private string _csvSyncronizationPath;
        private bool _enableCSVSyncronizationScript;
        private string _csvSyncronizationScript;
        private bool _useFlashCharts;
        private bool _hideDashboardVM;
        private bool _hideDashboardHost;
        private bool _hideDashboardStorage;
        private bool _hideDashboardCluster;
        private bool _clearWebCache;
        private bool _sortByName;
        private bool _useTags;
        
            
        public int SizeMeasureValues
        {
            get { return _sizeMeasureValues; }
            set { _sizeMeasureValues = value; }
        }
            
        public bool ReadOnlyMode
        {
            get { return _readOnlyMode; }
            set { _readOnlyMode = value; }
        }
            
        public int DashboardGroupNumber
        {
            get { return _dashboardGroupNumber; }
            set { _dashboardGroupNumber = value; }
        }
            
        public string CSVSyncronizationPath
        {
            get { return _csvSyncronizationPath; }
            set { 
				// 2048 characters pass and 2049 throws System.Exception. A null value throws
				// NullReferenceException from the Length read, so this field is null only while it
				// has never been set, as after the parameterless constructor.
				if (value.Length > 2048)	{
					throw new System.Exception("CSVSyncronizationPath length should be less than 2048"); 
				}
				
				_csvSyncronizationPath = value; 
			}
        }
            
        public bool EnableCSVSyncronizationScript
        {
            get { return _enableCSVSyncronizationScript; }
            set { _enableCSVSyncronizationScript = value; }
        }
            
        public string CSVSyncronizationScript
        {
            get { return _csvSyncronizationScript; }
            set { 
				if (value.Length > 2048)	{
					throw new System.Exception("CSVSyncronizationScript length should be less than 2048"); 
				}
				
				_csvSyncronizationScript = value; 
			}
        }
            
        /// <summary>
        /// UseFlashCharts and the four hide flags share names and types with BusinessViewOptions.
        /// That class has no ReadOnlyMode, ClearWebCache, SortByName or UseTags, and the two
        /// classes do not convert between each other.
        /// </summary>
        public bool UseFlashCharts
        {
            get { return _useFlashCharts; }
            set { _useFlashCharts = value; }
        }
            
        public bool HideDashboardVM
        {
            get { return _hideDashboardVM; }
            set { _hideDashboardVM = value; }
        }
            
        public bool HideDashboardHost
        {
            get { return _hideDashboardHost; }
            set { _hideDashboardHost = value; }
        }
            
        public bool HideDashboardStorage
        {
            get { return _hideDashboardStorage; }
            set { _hideDashboardStorage = value; }
        }
            
        public bool HideDashboardCluster
        {
            get { return _hideDashboardCluster; }
            set { _hideDashboardCluster = value; }
        }
            
        public bool ClearWebCache
        {
            get { return _clearWebCache; }
            set { _clearWebCache = value; }
        }
            
        public bool SortByName
        {
            get { return _sortByName; }
            set { _sortByName = value; }
        }
            
        public bool UseTags
        {
            get { return _useTags; }
            set { _useTags = value; }
        }
        
        public ServerSettingsRow(){}
        
        /// <summary>
        /// Fourteen parameters in field order, ten of them bool, so the compiler cannot catch two
        /// swapped flags. The path is set before the script, so when both are too long, the path's
        /// exception is the one raised.
        /// </summary>
        public ServerSettingsRow(int _sizeMeasureValues, bool _readOnlyMode, int _dashboardGroupNumber, string _csvSyncronizationPath, bool _enableCSVSyncronizationScript, string _csvSyncronizationScript, bool _useFlashCharts, bool _hideDashboardVM, bool _hideDashboardHost, bool _hideDashboardStorage, bool _hideDashboardCluster, bool _clearWebCache, bool _sortByName, bool _useTags)
        {
            this.SizeMeasureValues = _sizeMeasureValues;
            this.ReadOnlyMode = _readOnlyMode;
            this.DashboardGroupNumber = _dashboardGroupNumber;
            this.CSVSyncronizationPath = _csvSyncronizationPath;
            this.EnableCSVSyncronizationScript = _enableCSVSyncronizationScript;
            this.CSVSyncronizationScript = _csvSyncronizationScript;
            this.UseFlashCharts = _useFlashCharts;
            this.HideDashboardVM = _hideDashboardVM;
            this.HideDashboardHost = _hideDashboardHost;
            this.HideDashboardStorage = _hideDashboardStorage;
            this.HideDashboardCluster = _hideDashboardCluster;
            this.ClearWebCache = _clearWebCache;
            this.SortByName = _sortByName;
            this.UseTags = _useTags;
        }
    }
}
