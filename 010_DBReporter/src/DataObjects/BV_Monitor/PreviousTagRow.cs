/*
 * Captures a tag's state for one host: tag, host, category and group ids, an enabled flag, and
 * category and value text capped at 500 characters each. Like ServerSettingsRow, and unlike the
 * other row classes, it has no base class, so it carries no ID and its constructor sets only its
 * own fields.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class PreviousTagRow
    {
	    #region Private variables

	    int _tagID;
	    int _hostID;
	    bool _enabled;
	    string _tagCategory;
	    string _tagValue;
	    int _categoryID;
	    int _groupID;
	    #endregion

	    #region Public properties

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

	    public bool Enabled
	    {
		    get
		    {
			    return _enabled;
		    }
		    set
		    {
			    _enabled = value;
		    }
	    }

	    public string TagCategory
	    {
		    get
		    {
			    return _tagCategory;
		    }
		    set
		    {
			    // 500 characters pass and 501 throw; null fails on Length, so both text arguments
			    // to the full constructor must be non-null.
			    if (value.Length > 500)
			    {
				    throw new System.Exception("TagCategory length should be less than 500");
			    }
			    _tagCategory = value;
		    }
	    }

	    public string TagValue
	    {
		    get
		    {
			    return _tagValue;
		    }
		    set
		    {
			    if (value.Length > 500)
			    {
				    throw new System.Exception("TagValue length should be less than 500");
			    }
			    _tagValue = value;
		    }
	    }

	    public int CategoryID
	    {
		    get
		    {
			    return _categoryID;
		    }
		    set
		    {
			    _categoryID = value;
		    }
	    }

	    public int GroupID
	    {
		    get
		    {
			    return _groupID;
		    }
		    set
		    {
			    _groupID = value;
		    }
	    }
	    #endregion

	    #region Constructors

	    public PreviousTagRow()
	    {
	    }

	    /// <summary>
	    /// TagCategory is set before TagValue, so when both are too long the exception names
	    /// TagCategory.
	    /// </summary>
	    public PreviousTagRow(int _tagID, int _hostID, bool _enabled, string _tagCategory, string _tagValue, int _categoryID, int _groupID)
	    {
		   TagID = _tagID;
		   HostID = _hostID;
		   Enabled = _enabled;
		   TagCategory = _tagCategory;
		   TagValue = _tagValue;
		   CategoryID = _categoryID;
		   GroupID = _groupID;
	    }


	    #endregion

    }
}
