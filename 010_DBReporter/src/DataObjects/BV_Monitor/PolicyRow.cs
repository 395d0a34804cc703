/*
 * Holds one policy row: name and description text, approval type, created, modified and deleted
 * timestamps, an enabled flag, a root object key, a priority and a byte object type, plus the
 * inherited ID. Name and Description enforce length ceilings by throwing, and the three DateTime
 * properties are excluded from XmlSerializer.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class PolicyRow : BaseDataObject
    {
	    #region Private variables

	    string _name;
	    string _description;
	    int _approvalType;
	    System.DateTime _created;
	    bool _enabled;
	    System.DateTime _deleted;
	    int _rootObject;
	    System.DateTime _modified;
	    int _priority;
	    byte _objectType;
	    #endregion

	    #region Public properties

	    public string Name
	    {
		    get
		    {
			    return _name;
		    }
		    set
		    {
			    // The ceiling is 300 characters inclusive: 300 is stored, while 301 throws
			    // System.Exception and leaves the previous name in place; null throws
			    // NullReferenceException.
			    if (value.Length > 300)
			    {
				    throw new System.Exception("Name length should be less than 300");
			    }
			    _name = value;
		    }
	    }

	    public string Description
	    {
		    get
		    {
			    return _description;
		    }
		    set
		    {
			    // Description allows up to 500 characters and is checked before assignment, so a
			    // rejected value never replaces the stored one.
			    if (value.Length > 500)
			    {
				    throw new System.Exception("Description length should be less than 500");
			    }
			    _description = value;
		    }
	    }

	    public int ApprovalType
	    {
		    get
		    {
			    return _approvalType;
		    }
		    set
		    {
			    _approvalType = value;
		    }
	    }

	    /// <summary>
	    /// Created, Deleted and Modified all carry XmlIgnore, so an XmlSerializer round trip brings
	    /// each back as DateTime.MinValue.
	    /// </summary>
	    [System.Xml.Serialization.XmlIgnore]
	    public System.DateTime Created
	    {
		    get
		    {
			    return _created;
		    }
		    set
		    {
			    _created = value;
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

	    public int RootObject
	    {
		    get
		    {
			    return _rootObject;
		    }
		    set
		    {
			    _rootObject = value;
		    }
	    }

	    [System.Xml.Serialization.XmlIgnore]
	    public System.DateTime Modified
	    {
		    get
		    {
			    return _modified;
		    }
		    set
		    {
			    _modified = value;
		    }
	    }

	    public int Priority
	    {
		    get
		    {
			    return _priority;
		    }
		    set
		    {
			    _priority = value;
		    }
	    }

	    public byte ObjectType
	    {
		    get
		    {
			    return _objectType;
		    }
		    set
		    {
			    _objectType = value;
		    }
	    }
	    #endregion

	    #region Constructors

	    public PolicyRow() : base()
	    {
	    }

	    /// <summary>
	    /// Name is assigned right after ID, so an invalid _name throws before any other field is
	    /// set, and an invalid _description throws once only ID and Name are set.
	    /// </summary>
	    public PolicyRow(int _id, string _name, string _description, int _approvalType, System.DateTime _created, bool _enabled, System.DateTime _deleted, int _rootObject, System.DateTime _modified, int _priority, byte _objectType)
	    {
		   ID = _id;
		   Name = _name;
		   Description = _description;
		   ApprovalType = _approvalType;
		   Created = _created;
		   Enabled = _enabled;
		   Deleted = _deleted;
		   RootObject = _rootObject;
		   Modified = _modified;
		   Priority = _priority;
		   ObjectType = _objectType;
	    }


	    #endregion

    }
}
