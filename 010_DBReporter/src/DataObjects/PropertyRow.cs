/*
 * Describes one property definition: internal, report and display names, a comment, a value type
 * string, a creation date, and flags that mark where the property is shown and whether it is an
 * aggregate. Every string setter enforces a maximum length. The full constructor goes through
 * those setters, so one oversized or null string stops construction. The creation date is excluded
 * from XML serialization.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class PropertyRow: BaseDataObject
	{
		private string _name;
		private string _reportName;
		private string _reportNameSuffix;
		private string _displayName;
		private string _comments;
		private bool _showInRS;
		private bool _showInChangeManagement;
		private bool _isAggregate;
		private string _valueType;
		private DateTime _createdDate;
		private bool _showInVisio;

		
		public string Name
		{
			get { return _name; }
			set 
			{ 
				// 255 characters is the longest name accepted; 256 throws.
				if (value.Length > 255)
				{
					throw new Exception("Name length should be less than 255");
				}
				else
				{
					_name = value; 
				}
			}
		}
		
		public string ReportName
		{
			get { return _reportName; }
			set 
			{ 
				if (value.Length > 255)
				{
					throw new Exception("ReportName length should be less than 255");
				}
				else
				{
					_reportName = value; 
				}
			}
		}
		
		public string ReportNameSuffix
		{
			get { return _reportNameSuffix; }
			set 
			{ 
				// Uses the same 255-character limit as Name and ReportName, while DisplayName and
				// Comments below allow 300.
				if (value.Length > 255)
				{
					throw new Exception("ReportNameSuffix length should be less than 255");
				}
				else
				{
					_reportNameSuffix = value; 
				}
			}
		}
		
		public string DisplayName
		{
			get { return _displayName; }
			set 
			{ 
				if (value.Length > 300)
				{
					throw new Exception("DisplayName length should be less than 300");
				}
				else
				{
					_displayName = value; 
				}
			}
		}
		
		public string Comments
		{
			get { return _comments; }
			set 
			{ 
				// A null comment throws from value.Length, so an absent comment has to be passed
				// as an empty string.
				if (value.Length > 300)
				{
					throw new Exception("Comments length should be less than 300");
				}
				else
				{
					_comments = value; 
				}
			}
		}
		
		public bool ShowInRS
		{
			get { return _showInRS; }
			set { _showInRS = value; }
		}
		
		public bool ShowInChangeManagement
		{
			get { return _showInChangeManagement; }
			set { _showInChangeManagement = value; }
		}
		
		public bool IsAggregate
		{
			get { return _isAggregate; }
			set { _isAggregate = value; }
		}
		
		public string ValueType
		{
			get { return _valueType; }
			set 
			{ 
				// ValueType is kept as free text of up to 100 characters; no check ties it to a
				// fixed set of types.
				if (value.Length > 100)
				{
					throw new Exception("ValueType length should be less than 100");
				}
				else
				{
					_valueType = value; 
				}
			}
		}
		
		/// <summary>
		/// Not written by XmlSerializer; a deserialized row has CreatedDate set to
		/// DateTime.MinValue.
		/// </summary>
		[XmlIgnore]
		public DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}
		
		public bool ShowInVisio
		{
			get { return _showInVisio; }
			set { _showInVisio = value; }
		}
		public PropertyRow()
			: base()
		{
			
		}
		/// <summary>
		/// Strings are set in the order Name, ReportName, ReportNameSuffix, DisplayName, Comments,
		/// ValueType. The first one that is too long or null throws and ends construction.
		/// </summary>
		public PropertyRow(int _id, string _name, string _reportName, string _reportNameSuffix, string _displayName, string _comments, bool _showInRS, bool _showInChangeManagement, bool _isAggregate, string _valueType, DateTime _createdDate, bool _showInVisio)
			: base()
		{
			this.ID = _id;
			this.Name = _name;
			this.ReportName = _reportName;
			this.ReportNameSuffix = _reportNameSuffix;
			this.DisplayName = _displayName;
			this.Comments = _comments;
			this.ShowInRS = _showInRS;
			this.ShowInChangeManagement = _showInChangeManagement;
			this.IsAggregate = _isAggregate;
			this.ValueType = _valueType;
			this.CreatedDate = _createdDate;
			this.ShowInVisio = _showInVisio;
		}


	}
}
