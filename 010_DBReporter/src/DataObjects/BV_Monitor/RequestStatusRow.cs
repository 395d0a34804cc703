/*
 * Pairs the inherited ID with a Name limited to 100 characters; setting a longer Name, for example
 * 101 characters, throws, and null fails on the Length check.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class RequestStatusRow : BaseDataObject
    {
	    #region Private variables

	    string _name;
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
			    if (value.Length > 100)
			    {
				    throw new System.Exception("Name length should be less than 100");
			    }
			    _name = value;
		    }
	    }
	    #endregion

	    #region Constructors

	    public RequestStatusRow() : base()
	    {
	    }

	    public RequestStatusRow(int _id, string _name)
	    {
		   ID = _id;
		   Name = _name;
	    }


	    #endregion

    }
}
