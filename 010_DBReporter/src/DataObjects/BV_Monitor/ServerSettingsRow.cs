/*
 * Holds one set of server-wide settings as plain properties with no base class and no ID: two
 * ints, two strings and ten bool flags. Only the two string setters check input, each throwing
 * above 2048 characters. The full constructor takes all fourteen values in field order and assigns
 * them through the properties.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class ServerSettingsRow
    {
	    #region Private variables

	    /// <summary>
	    /// With the parameterless constructor, every field keeps its type default (0, false or
	    /// null), since no initializers are present.
	    /// </summary>
	    int _sizeMeasureValues;
	    bool _readOnlyMode;
	    int _dashboardGroupNumber;
	    string _csvSyncronizationPath;
	    bool _enableCSVSyncronizationScript;
	    string _csvSyncronizationScript;
	    bool _useFlashCharts;
	    bool _hideDashboardVM;
	    bool _hideDashboardHost;
	    bool _hideDashboardStorage;
	    bool _hideDashboardCluster;
	    bool _clearWebCache;
	    bool _sortByName;
	    bool _useTags;
	    #endregion

	    #region Public properties

	    public int SizeMeasureValues
	    {
		    get
		    {
			    return _sizeMeasureValues;
		    }
		    set
		    {
			    _sizeMeasureValues = value;
		    }
	    }

	    public bool ReadOnlyMode
	    {
		    get
		    {
			    return _readOnlyMode;
		    }
		    set
		    {
			    _readOnlyMode = value;
		    }
	    }

	    public int DashboardGroupNumber
	    {
		    get
		    {
			    return _dashboardGroupNumber;
		    }
		    set
		    {
			    _dashboardGroupNumber = value;
		    }
	    }

	    public string CSVSyncronizationPath
	    {
		    get
		    {
			    return _csvSyncronizationPath;
		    }
		    set
		    {
			    // 2048 characters are accepted and 2049 throw; a null value throws
			    // NullReferenceException, so once a path is set it cannot be reset to null through
			    // this property.
			    if (value.Length > 2048)
			    {
				    throw new System.Exception("CSVSyncronizationPath length should be less than 2048");
			    }
			    _csvSyncronizationPath = value;
		    }
	    }

	    public bool EnableCSVSyncronizationScript
	    {
		    get
		    {
			    return _enableCSVSyncronizationScript;
		    }
		    set
		    {
			    _enableCSVSyncronizationScript = value;
		    }
	    }

	    public string CSVSyncronizationScript
	    {
		    get
		    {
			    return _csvSyncronizationScript;
		    }
		    set
		    {
			    // Same 2048-character rule as CSVSyncronizationPath; this setter does not read
			    // EnableCSVSyncronizationScript, so a script is stored whether or not that flag is
			    // set.
			    if (value.Length > 2048)
			    {
				    throw new System.Exception("CSVSyncronizationScript length should be less than 2048");
			    }
			    _csvSyncronizationScript = value;
		    }
	    }

	    public bool UseFlashCharts
	    {
		    get
		    {
			    return _useFlashCharts;
		    }
		    set
		    {
			    _useFlashCharts = value;
		    }
	    }

	    /// <summary>
	    /// The four HideDashboard flags are independent bools; nothing here stops all four from
	    /// being true at once.
	    /// </summary>
	    public bool HideDashboardVM
	    {
		    get
		    {
			    return _hideDashboardVM;
		    }
		    set
		    {
			    _hideDashboardVM = value;
		    }
	    }

	    public bool HideDashboardHost
	    {
		    get
		    {
			    return _hideDashboardHost;
		    }
		    set
		    {
			    _hideDashboardHost = value;
		    }
	    }

	    public bool HideDashboardStorage
	    {
		    get
		    {
			    return _hideDashboardStorage;
		    }
		    set
		    {
			    _hideDashboardStorage = value;
		    }
	    }

	    public bool HideDashboardCluster
	    {
		    get
		    {
			    return _hideDashboardCluster;
		    }
		    set
		    {
			    _hideDashboardCluster = value;
		    }
	    }

	    public bool ClearWebCache
	    {
		    get
		    {
			    return _clearWebCache;
		    }
		    set
		    {
			    _clearWebCache = value;
		    }
	    }

	    public bool SortByName
	    {
		    get
		    {
			    return _sortByName;
		    }
		    set
		    {
			    _sortByName = value;
		    }
	    }

	    public bool UseTags
	    {
		    get
		    {
			    return _useTags;
		    }
		    set
		    {
			    _useTags = value;
		    }
	    }
	    #endregion

	    #region Constructors

	    public ServerSettingsRow()
	    {
	    }

	    /// <summary>
	    /// Arguments are assigned in declaration order, so an over-long _csvSyncronizationPath
	    /// throws before the script is checked, and an over-long script throws only after the five
	    /// earlier values are set.
	    /// </summary>
	    public ServerSettingsRow(int _sizeMeasureValues, bool _readOnlyMode, int _dashboardGroupNumber, string _csvSyncronizationPath, bool _enableCSVSyncronizationScript, string _csvSyncronizationScript, bool _useFlashCharts, bool _hideDashboardVM, bool _hideDashboardHost, bool _hideDashboardStorage, bool _hideDashboardCluster, bool _clearWebCache, bool _sortByName, bool _useTags)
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


	    #endregion

    }
}
