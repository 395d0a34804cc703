/*
 * Holds a policy item: its policy key, a name template, an object key, a Deleted timestamp and a
 * byte MatchType, plus the inherited ID. Unlike the string properties of the neighbouring row
 * classes, NameTemplate has no length limit and accepts null.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class PolicyItemRow : BaseDataObject
    {
	    #region Private variables

	    int _policy;
	    string _nameTemplate;
	    int _object;
	    System.DateTime _deleted;
	    byte _matchType;
	    #endregion

	    #region Public properties

	    public int Policy
	    {
		    get
		    {
			    return _policy;
		    }
		    set
		    {
			    _policy = value;
		    }
	    }

	    public string NameTemplate
	    {
		    get
		    {
			    return _nameTemplate;
		    }
		    set
		    {
			    // There is no length or null check here: null and strings of any length are stored
			    // as given, so the constructor cannot throw on _nameTemplate.
			    _nameTemplate = value;
		    }
	    }

	    public int Object
	    {
		    get
		    {
			    return _object;
		    }
		    set
		    {
			    _object = value;
		    }
	    }

	    /// <summary>
	    /// XmlIgnore leaves Deleted out of XmlSerializer output, so it reads DateTime.MinValue
	    /// after an XML round trip.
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

	    public byte MatchType
	    {
		    get
		    {
			    return _matchType;
		    }
		    set
		    {
			    _matchType = value;
		    }
	    }
	    #endregion

	    #region Constructors

	    public PolicyItemRow() : base()
	    {
	    }

	    public PolicyItemRow(int _id, int _policy, string _nameTemplate, int _object, System.DateTime _deleted, byte _matchType)
	    {
		   ID = _id;
		   Policy = _policy;
		   NameTemplate = _nameTemplate;
		   Object = _object;
		   Deleted = _deleted;
		   MatchType = _matchType;
	    }


	    #endregion

    }
}
