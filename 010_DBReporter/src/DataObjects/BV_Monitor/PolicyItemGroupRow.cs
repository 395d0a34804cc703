/*
 * Links a policy item to a group by two int keys and records a Deleted timestamp, with ID coming
 * from BaseDataObject; no setter validates its input.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class PolicyItemGroupRow : BaseDataObject
    {
	    #region Private variables

	    int _policyItem;
	    int _group;
	    System.DateTime _deleted;
	    #endregion

	    #region Public properties

	    public int PolicyItem
	    {
		    get
		    {
			    return _policyItem;
		    }
		    set
		    {
			    _policyItem = value;
		    }
	    }

	    public int Group
	    {
		    get
		    {
			    return _group;
		    }
		    set
		    {
			    _group = value;
		    }
	    }

	    /// <summary>
	    /// XmlIgnore drops Deleted from XmlSerializer output, so after an XML round trip it reads
	    /// DateTime.MinValue.
	    /// </summary>
	    [System.Xml.Serialization.XmlIgnore]
	    public System.DateTime Deleted
	    {
		    get
		    {
			    return _deleted;
		    }
		    set
		    {
			    _deleted = value;
		    }
	    }
	    #endregion

	    #region Constructors

	    public PolicyItemGroupRow() : base()
	    {
	    }

	    /// <summary>
	    /// Nothing here checks input, so zero or negative keys are stored as given.
	    /// </summary>
	    public PolicyItemGroupRow(int _id, int _policyItem, int _group, System.DateTime _deleted)
	    {
		   ID = _id;
		   PolicyItem = _policyItem;
		   Group = _group;
		   Deleted = _deleted;
	    }


	    #endregion

    }
}
