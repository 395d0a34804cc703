using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps rs_ReportTag table
	/// </summary>
	public class rs_ReportTagRow
	{
		#region Members
		
		/// <summary>
		/// This type does not derive from BaseDataObject and has no ID of its own; a row is
		/// identified only by this pair of keys.
		/// </summary>
		private int _reportTagList;
		private int _rs_ReportDefinition;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Key of the report tag.
		/// </summary>
		public int ReportTagList
		{
			get { return _reportTagList; }
			set { _reportTagList = value; }
		}

		/// <summary>
		/// Key of the report definition.
		/// </summary>
		public int rs_ReportDefinition
		{
			get { return _rs_ReportDefinition; }
			set { _rs_ReportDefinition = value; }
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="rs_ReportTagRow"/>.
		/// </summary>
		public rs_ReportTagRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="rs_ReportTagRow"/>.
		/// </summary>
		public rs_ReportTagRow(int _reportTagList, int _rs_ReportDefinition)
		{
			// Both keys are plain ints and are stored unchecked, so a pair that repeats another is
			// not rejected here.
			ReportTagList = _reportTagList;
			rs_ReportDefinition = _rs_ReportDefinition;
		}
		
		#endregion
	}
}
