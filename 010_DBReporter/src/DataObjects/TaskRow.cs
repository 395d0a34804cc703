using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps Task table
	/// </summary>
	public class TaskRow:BaseDataObject
	{
		#region Members
		
		/// <summary>
		/// Every string setter in this row reads Length without a null check, so null throws; empty
		/// strings are accepted.
		/// </summary>
		private byte _typeID;
		private byte _taskStatus;
		private string _name;
		private int _period;
		private string _days;
		private bool _isDeleted;
		private DateTime _startDate;
		private string _description;
		private DateTime _createdDate;
		private DateTime _modificationDate;
		private bool _immediately;
		private bool _sendEmailReport;
		private int _messageSettingsID;
		private int _taskType;
		private int _taskOptions;
		private int _reportingSettingsID;
		private bool _disabled;
		private string _months;
		private string _monthWeekNumbers;
		private string _monthDays;
		private string _timeZoneID;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Type of the task.
		/// </summary>
		public byte TypeID
		{
			get { return _typeID; }
			set { _typeID = value; }
		}

		/// <summary>
		/// Status of the task (enabled, disabled).
		/// </summary>
		public byte TaskStatus
		{
			get { return _taskStatus; }
			set { _taskStatus = value; }
		}

		/// <summary>
		/// Name of the task.
		/// </summary>
		public string Name
		{
			get { return _name; }
			set 
			{
				// 1024 characters is accepted; longer values throw and leave the previous name in
				// place.
				if (value.Length > 1024)
				{
					throw new Exception("Name length should be less than 1024");
				}
				_name = value; 
			}
		}

		/// <summary>
		/// How frequently task should be run. 
		/// </summary>
		public int Period
		{
			get { return _period; }
			set { _period = value; }
		}

		/// <summary>
		/// Defines days of the week when task should run.
		/// </summary>
		public string Days
		{
			get { return _days; }
			set 
			{
				// At most 70 characters; this is a string column, not a bit mask.
				if (value.Length > 70)
				{
					throw new Exception("Days length should be less than 70");
				}
				_days = value; 
			}
		}

		/// <summary>
		/// Describes if task is deleted or not.
		/// </summary>
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}

		/// <summary>
		/// Date from which task is starting.
		/// </summary>
		[XmlIgnore]
		public DateTime StartDate
		{
			get { return _startDate; }
			set { _startDate = value; }
		}

		/// <summary>
		/// Task description. 
		/// </summary>
		public string Description
		{
			get { return _description; }
			set 
			{
				if (value.Length > 200)
				{
					throw new Exception("Description length should be less than 200");
				}
				_description = value; 
			}
		}

		/// <summary>
		/// Date when task was created.
		/// </summary>
		[XmlIgnore]
		public DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

		/// <summary>
		/// Date when task was updated.
		/// </summary>
		[XmlIgnore]
		public DateTime ModificationDate
		{
			get { return _modificationDate; }
			set { _modificationDate = value; }
		}

		/// <summary>
		/// Indicates that the task should be run immediately. 
		/// </summary>
		public bool Immediately
		{
			get { return _immediately; }
			set { _immediately = value; }
		}

		public bool SendEmailReport
		{
			get { return _sendEmailReport; }
			set { _sendEmailReport = value; }
		}

		/// <summary>
		/// Identifier of the recipients list.
		/// </summary>
		public int MessageSettingsID
		{
			get { return _messageSettingsID; }
			set { _messageSettingsID = value; }
		}

		/// <summary>
		/// Type of the task to run (backup, replication, reporting, standard).
		/// </summary>
		public int TaskType
		{
			get { return _taskType; }
			set { _taskType = value; }
		}

		/// <summary>
		/// Options for executing the task.
		/// </summary>
		public int TaskOptions
		{
			get { return _taskOptions; }
			set { _taskOptions = value; }
		}

		/// <summary>
		/// ID of the reporting profile.
		/// </summary>
		public int ReportingSettingsID
		{
			get { return _reportingSettingsID; }
			set { _reportingSettingsID = value; }
		}

		/// <summary>
		/// Indicates that the task should be marked as Disabled. 
		/// </summary>
		public bool Disabled
		{
			get { return _disabled; }
			set { _disabled = value; }
		}

		/// <summary>
		/// In which months task should run. 
		/// </summary>
		public string Months
		{
			get { return _months; }
			set 
			{
				// Months and MonthWeekNumbers allow 50 characters each, while MonthDays allows
				// 100.
				if (value.Length > 50)
				{
					throw new Exception("Months length should be less than 50");
				}
				_months = value; 
			}
		}

		/// <summary>
		/// On which weeks in a month the task should run. 
		/// </summary>
		public string MonthWeekNumbers
		{
			get { return _monthWeekNumbers; }
			set 
			{
				if (value.Length > 50)
				{
					throw new Exception("MonthWeekNumbers length should be less than 50");
				}
				_monthWeekNumbers = value; 
			}
		}

		/// <summary>
		/// On which days (weeks) in a month the task should run. 
		/// </summary>
		public string MonthDays
		{
			get { return _monthDays; }
			set 
			{
				if (value.Length > 100)
				{
					throw new Exception("MonthDays length should be less than 100");
				}
				_monthDays = value; 
			}
		}

		/// <summary>
		/// Identifier of the profile defined in the Windows Registry and used for running the report task.
		/// </summary>
		public string TimeZoneID
		{
			get { return _timeZoneID; }
			set 
			{
				// At most 32 characters is accepted; longer values throw.
				if (value.Length > 32)
				{
					throw new Exception("TimeZoneID length should be less than 32");
				}
				_timeZoneID = value; 
			}
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="TaskRow"/>.
		/// </summary>
		public TaskRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="TaskRow"/>.
		/// </summary>
		public TaskRow(int _id, byte _typeID, byte _taskStatus, string _name, int _period, string _days, bool _isDeleted, DateTime _startDate, string _description, DateTime _createdDate, DateTime _modificationDate, bool _immediately, bool _sendEmailReport, int _messageSettingsID, int _taskType, int _taskOptions, int _reportingSettingsID, bool _disabled, string _months, string _monthWeekNumbers, string _monthDays, string _timeZoneID)
		{
			// Assigned in order through the setters, so the first string argument that is null or
			// too long throws and the rest of the row is left unset.
			ID = _id;
			TypeID = _typeID;
			TaskStatus = _taskStatus;
			Name = _name;
			Period = _period;
			Days = _days;
			IsDeleted = _isDeleted;
			StartDate = _startDate;
			Description = _description;
			CreatedDate = _createdDate;
			ModificationDate = _modificationDate;
			Immediately = _immediately;
			SendEmailReport = _sendEmailReport;
			MessageSettingsID = _messageSettingsID;
			TaskType = _taskType;
			TaskOptions = _taskOptions;
			ReportingSettingsID = _reportingSettingsID;
			Disabled = _disabled;
			Months = _months;
			MonthWeekNumbers = _monthWeekNumbers;
			MonthDays = _monthDays;
			TimeZoneID = _timeZoneID;
		}
		
		#endregion
	}
}
