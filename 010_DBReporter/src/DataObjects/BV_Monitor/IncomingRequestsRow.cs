/*
 * Carries eight request-related fields behind properties, on top of the ID that BaseDataObject
 * supplies and the full constructor sets. Most setters store values as given; CompletedBy and
 * Details reject over-long strings by throwing, and both DateTime properties are skipped by
 * XmlSerializer.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class IncomingRequestsRow : BaseDataObject
    {
	    #region Private variables

	    int _object;
	    System.DateTime _completed;
	    string _completedBy;
	    int _requestStatus;
	    int _policyItemGroup;
	    System.DateTime _created;
	    string _details;
	    int _category;
	    #endregion

	    #region Public properties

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
	    /// XmlIgnore keeps Completed out of XmlSerializer output, so a row read back from XML holds
	    /// DateTime.MinValue here, the default of an unset DateTime field; Created behaves the
	    /// same.
	    /// </summary>
	    [System.Xml.Serialization.XmlIgnore]
	    public System.DateTime Completed
	    {
		    get
		    {
			    return _completed;
		    }
		    set
		    {
			    _completed = value;
		    }
        }

        public string CompletedBy
	    {
		    get
		    {
			    return _completedBy;
		    }
		    set
		    {
			    // Up to 300 characters are stored and 301 throws; a null value fails on the Length
			    // read with NullReferenceException before anything is stored.
			    if (value.Length > 300)
			    {
				    throw new System.Exception("CompletedBy length should be less than 300");
			    }
			    _completedBy = value;
		    }
	    }

	    public int RequestStatus
	    {
		    get
		    {
			    return _requestStatus;
		    }
		    set
		    {
			    _requestStatus = value;
		    }
	    }

	    public int PolicyItemGroup
	    {
		    get
		    {
			    return _policyItemGroup;
		    }
		    set
		    {
			    _policyItemGroup = value;
		    }
	    }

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

        public string Details
	    {
		    get
		    {
			    return _details;
		    }
		    set
		    {
			    // Same rule with a 500-character ceiling; a rejected value leaves the previous
			    // Details in place.
			    if (value.Length > 500)
			    {
				    throw new System.Exception("Details length should be less than 500");
			    }
			    _details = value;
		    }
	    }

	    public int Category
	    {
		    get
		    {
			    return _category;
		    }
		    set
		    {
			    _category = value;
		    }
	    }
	    #endregion

	    #region Constructors

	    public IncomingRequestsRow() : base()
	    {
	    }

	    /// <summary>
	    /// Assigns through the properties rather than the fields, so the length checks also run at
	    /// construction, and a null or over-long string argument makes the constructor throw.
	    /// </summary>
	    public IncomingRequestsRow(int _id, int _object, System.DateTime _completed, string _completedBy, int _requestStatus, int _policyItemGroup, System.DateTime _created, string _details, int _category)
	    {
		   ID = _id;
		   Object = _object;
		   Completed = _completed;
		   CompletedBy = _completedBy;
		   RequestStatus = _requestStatus;
		   PolicyItemGroup = _policyItemGroup;
		   Created = _created;
		   Details = _details;
		   Category = _category;
	    }


	    #endregion

    }
}
