/*
 * Holds one condition row: a policy item key, a property key, a byte-coded condition and three
 * typed value slots (long, string, DateTime), plus a Deleted timestamp and the inherited ID. Only
 * StringValue checks its input, and both DateTime properties are omitted from XmlSerializer
 * output.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class PolicyItemConditionRow : BaseDataObject
    {
	    #region Private variables

	    int _policyItem;
	    int _property;
	    byte _condition;
	    long _intValue;
	    string _stringValue;
	    System.DateTime _dateValue;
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

	    public int Property
	    {
		    get
		    {
			    return _property;
		    }
		    set
		    {
			    _property = value;
		    }
	    }

	    public byte Condition
	    {
		    get
		    {
			    return _condition;
		    }
		    set
		    {
			    _condition = value;
		    }
	    }

	    public long IntValue
	    {
		    get
		    {
			    return _intValue;
		    }
		    set
		    {
			    _intValue = value;
		    }
	    }

	    public string StringValue
	    {
		    get
		    {
			    return _stringValue;
		    }
		    set
		    {
			    // Accepts up to 2048 characters and throws at 2049; null throws
			    // NullReferenceException on the Length read, so the full constructor cannot be
			    // given a null _stringValue.
			    if (value.Length > 2048)
			    {
				    throw new System.Exception("StringValue length should be less than 2048");
			    }
			    _stringValue = value;
		    }
	    }

	    /// <summary>
	    /// After an XmlSerializer round trip, DateValue and Deleted both come back as
	    /// DateTime.MinValue because of XmlIgnore.
	    /// </summary>
	    [System.Xml.Serialization.XmlIgnore]
	    public System.DateTime DateValue
	    {
		    get
		    {
			    return _dateValue;
		    }
		    set
		    {
			    _dateValue = value;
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
	    #endregion

	    #region Constructors

	    public PolicyItemConditionRow() : base()
	    {
	    }

	    /// <summary>
	    /// Fields are set in parameter order through the properties; an exception from StringValue
	    /// stops construction before DateValue and Deleted are reached.
	    /// </summary>
	    public PolicyItemConditionRow(int _id, int _policyItem, int _property, byte _condition, long _intValue, string _stringValue, System.DateTime _dateValue, System.DateTime _deleted)
	    {
		   ID = _id;
		   PolicyItem = _policyItem;
		   Property = _property;
		   Condition = _condition;
		   IntValue = _intValue;
		   StringValue = _stringValue;
		   DateValue = _dateValue;
		   Deleted = _deleted;
	    }


	    #endregion

    }
}
