using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps Status table
	/// </summary>
	public class StatusRow:BaseDataObject
	{
		#region Members
		
		private string _name;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Name of the status.
		/// </summary>
		public string Name
		{
			get { return _name; }
			set 
			{
				// A null name throws NullReferenceException; up to 50 characters is accepted.
				if (value.Length > 50)
				{
					throw new Exception("Name length should be less than 50");
				}
				_name = value; 
			}
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="StatusRow"/>.
		/// </summary>
		public StatusRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="StatusRow"/>.
		/// </summary>
		public StatusRow(byte _id, string _name)
		{
			// The byte id is widened to the int ID, so this constructor only creates rows with ID
			// 0 through 255.
			ID = _id;
			Name = _name;
		}
		
		#endregion
	}
}
