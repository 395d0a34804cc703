/*
 * Records one tag change for a host at a UTC time, storing the tag's category, value, enabled
 * flag, category id and group id both before and after, plus the inherited ID. The four text
 * properties each throw above 500 characters, and UtcTime is excluded from XmlSerializer output.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class TagRenameHistoryRow : BaseDataObject
    {
	    #region Private variables

	    System.DateTime _utcTime;
	    int _tagID;
	    int _hostID;
	    string _oldTagCategory;
	    string _oldTagValue;
	    bool _oldEnabled;
	    int _oldCategoryID;
	    int _oldGroupID;
	    string _newTagCategory;
	    string _newTagValue;
	    bool _newEnabled;
	    int _newCategoryID;
	    int _newGroupID;
	    #endregion

	    #region Public properties

	    /// <summary>
	    /// XmlIgnore removes UtcTime from XmlSerializer output, so a row read back from XML has
	    /// DateTime.MinValue here and loses this timestamp.
	    /// </summary>
	    [System.Xml.Serialization.XmlIgnore]
	    public System.DateTime UtcTime
	    {
		    get
		    {
			    return _utcTime;
		    }
		    set
		    {
			    _utcTime = value;
		    }
	    }

	    public int TagID
	    {
		    get
		    {
			    return _tagID;
		    }
		    set
		    {
			    _tagID = value;
		    }
	    }

	    public int HostID
	    {
		    get
		    {
			    return _hostID;
		    }
		    set
		    {
			    _hostID = value;
		    }
	    }

	    public string OldTagCategory
	    {
		    get
		    {
			    return _oldTagCategory;
		    }
		    set
		    {
			    // Old and new text properties share one rule: 500 characters pass and 501 throw,
			    // while null throws NullReferenceException on Length, so the full constructor
			    // needs all four strings non-null.
			    if (value.Length > 500)
			    {
				    throw new System.Exception("OldTagCategory length should be less than 500");
			    }
			    _oldTagCategory = value;
		    }
	    }

	    public string OldTagValue
	    {
		    get
		    {
			    return _oldTagValue;
		    }
		    set
		    {
			    if (value.Length > 500)
			    {
				    throw new System.Exception("OldTagValue length should be less than 500");
			    }
			    _oldTagValue = value;
		    }
	    }

	    public bool OldEnabled
	    {
		    get
		    {
			    return _oldEnabled;
		    }
		    set
		    {
			    _oldEnabled = value;
		    }
	    }

	    public int OldCategoryID
	    {
		    get
		    {
			    return _oldCategoryID;
		    }
		    set
		    {
			    _oldCategoryID = value;
		    }
	    }

	    public int OldGroupID
	    {
		    get
		    {
			    return _oldGroupID;
		    }
		    set
		    {
			    _oldGroupID = value;
		    }
	    }

	    public string NewTagCategory
	    {
		    get
		    {
			    return _newTagCategory;
		    }
		    set
		    {
			    if (value.Length > 500)
			    {
				    throw new System.Exception("NewTagCategory length should be less than 500");
			    }
			    _newTagCategory = value;
		    }
	    }

	    public string NewTagValue
	    {
		    get
		    {
			    return _newTagValue;
		    }
		    set
		    {
			    if (value.Length > 500)
			    {
				    throw new System.Exception("NewTagValue length should be less than 500");
			    }
			    _newTagValue = value;
		    }
	    }

	    public bool NewEnabled
	    {
		    get
		    {
			    return _newEnabled;
		    }
		    set
		    {
			    _newEnabled = value;
		    }
	    }

	    public int NewCategoryID
	    {
		    get
		    {
			    return _newCategoryID;
		    }
		    set
		    {
			    _newCategoryID = value;
		    }
	    }

	    public int NewGroupID
	    {
		    get
		    {
			    return _newGroupID;
		    }
		    set
		    {
			    _newGroupID = value;
		    }
	    }
	    #endregion

	    #region Constructors

	    public TagRenameHistoryRow() : base()
	    {
	    }

	    /// <summary>
	    /// Takes the id as long, although ID is assigned an int; old values are set before new
	    /// ones, so an over-long old category or value throws before any new value is checked.
	    /// </summary>
	    public TagRenameHistoryRow(long _id, System.DateTime _utcTime, int _tagID, int _hostID, string _oldTagCategory, string _oldTagValue, bool _oldEnabled, int _oldCategoryID, int _oldGroupID, string _newTagCategory, string _newTagValue, bool _newEnabled, int _newCategoryID, int _newGroupID)
	    {
		   // In an unchecked context, the C# default, ids up to int.MaxValue (2147483647) are
		   // kept, while 2147483648 wraps to -2147483648 instead of throwing.
		   ID = (int)_id;
		   UtcTime = _utcTime;
		   TagID = _tagID;
		   HostID = _hostID;
		   OldTagCategory = _oldTagCategory;
		   OldTagValue = _oldTagValue;
		   OldEnabled = _oldEnabled;
		   OldCategoryID = _oldCategoryID;
		   OldGroupID = _oldGroupID;
		   NewTagCategory = _newTagCategory;
		   NewTagValue = _newTagValue;
		   NewEnabled = _newEnabled;
		   NewCategoryID = _newCategoryID;
		   NewGroupID = _newGroupID;
	    }


	    #endregion

    }
}
