using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps rs_ReportTagList table
	/// </summary>
	public class rs_ReportTagListRow:BaseDataObject
	{
		#region Members
		
		private string _tag;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Value of the report tag.
		/// </summary>
		public string Tag
		{
			get { return _tag; }
			set 
			{
				// Value.Length is read without a null check, so assigning null throws
				// NullReferenceException; a length of exactly 2048 is accepted.
				if (value.Length > 2048)
				{
					throw new Exception("Tag length should be less than 2048");
				}
				_tag = value; 
			}
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="rs_ReportTagListRow"/>.
		/// </summary>
		public rs_ReportTagListRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="rs_ReportTagListRow"/>.
		/// </summary>
		public rs_ReportTagListRow(int _id, string _tag)
		{
			ID = _id;
			// Assigned through the property so the 2048 limit also applies when constructing, and
			// a null tag throws here.
			Tag = _tag;
		}
		
		#endregion
	}
}
