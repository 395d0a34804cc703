/*
 * Links a host id to a tag id with an enabled flag, alongside the inherited ID; all setters store
 * their values unchecked.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class TagLinksRow : BaseDataObject
    {
	    #region Private variables

	    int _hostID;
	    int _tagID;
	    bool _enabled;
	    #endregion

	    #region Public properties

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
	    #endregion

	    #region Constructors

	    public TagLinksRow() : base()
	    {
	    }

	    /// <summary>
	    /// Sets ID before the three link fields; since no setter validates, every combination of
	    /// ids, including zero or negatives, is accepted.
	    /// </summary>
	    public TagLinksRow(int _id, int _hostID, int _tagID, bool _enabled)
	    {
		   ID = _id;
		   HostID = _hostID;
		   TagID = _tagID;
		   Enabled = _enabled;
	    }


	    #endregion

    }
}
