/*
 * Holds a pairing of a policy item with a group plus a byte RowModifier, on top of the ID from
 * BaseDataObject; every property stores its value unchecked.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class PolicyItemGroupBufferRow : BaseDataObject
    {
	    #region Private variables

	    int _policyItem;
	    int _group;
	    byte _rowModifier;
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

	    public byte RowModifier
	    {
		    get
		    {
			    return _rowModifier;
		    }
		    set
		    {
			    _rowModifier = value;
		    }
	    }
	    #endregion

	    #region Constructors

	    public PolicyItemGroupBufferRow() : base()
	    {
	    }

	    /// <summary>
	    /// Sets ID, then the three fields in parameter order; none of these setters can throw, so
	    /// construction always completes.
	    /// </summary>
	    public PolicyItemGroupBufferRow(int _id, int _policyItem, int _group, byte _rowModifier)
	    {
		   ID = _id;
		   PolicyItem = _policyItem;
		   Group = _group;
		   RowModifier = _rowModifier;
	    }


	    #endregion

    }
}
