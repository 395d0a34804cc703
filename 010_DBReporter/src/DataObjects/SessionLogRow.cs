using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps SessionLog table
	/// </summary>
	public class SessionLogRow:BaseDataObject
	{
		#region Members
		
		private int _sessionID;
		/// <summary>
		/// Details has no length check and may be null.
		/// </summary>
		private string _details;
		private DateTime _logDateTime;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Session ID.
		/// </summary>
		public int SessionID
		{
			get { return _sessionID; }
			set { _sessionID = value; }
		}

		/// <summary>
		/// Text information.
		/// </summary>
		public string Details
		{
			get { return _details; }
			set { _details = value; }
		}

		/// <summary>
		/// Log date and time.
		/// </summary>
		[XmlIgnore]
		public DateTime LogDateTime
		{
			get { return _logDateTime; }
			set { _logDateTime = value; }
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="SessionLogRow"/>.
		/// </summary>
		public SessionLogRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="SessionLogRow"/>.
		/// </summary>
		public SessionLogRow(int _id, int _sessionID, string _details, DateTime _logDateTime)
		{
			ID = _id;
			SessionID = _sessionID;
			Details = _details;
			LogDateTime = _logDateTime;
		}
		
		#endregion
	}
}
