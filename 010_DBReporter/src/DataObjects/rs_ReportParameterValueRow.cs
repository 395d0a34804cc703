using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps rs_ReportParameterValue table
	/// </summary>
	public class rs_ReportParameterValueRow:BaseDataObject
	{
		#region Members
		
		/// <summary>
		/// The two int keys default to 0 on the parameterless constructor, so an unset row refers
		/// to key 0 rather than to no key.
		/// </summary>
		private int _rs_Report;
		private int _extensionItemParameter;
		private string _value;
		private string _additionalValue;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Key of the report.
		/// </summary>
		public int rs_Report
		{
			get { return _rs_Report; }
			set { _rs_Report = value; }
		}

		/// <summary>
		/// Key of the extension parameter.
		/// </summary>
		public int ExtensionItemParameter
		{
			get { return _extensionItemParameter; }
			set { _extensionItemParameter = value; }
		}

		/// <summary>
		/// Value of the report parameter.
		/// </summary>
		public string Value
		{
			// Value and AdditionalValue carry no length check, unlike the tag and task text
			// fields, so any length or null is stored as given.
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Additional value of the report parameter.
		/// </summary>
		public string AdditionalValue
		{
			get { return _additionalValue; }
			set { _additionalValue = value; }
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="rs_ReportParameterValueRow"/>.
		/// </summary>
		public rs_ReportParameterValueRow()
		{
		}
		#endregion
	}
}
