/*
 * Holds one row of server settings as a plain property bag with no behaviour beyond input checks.
 * Each length-limited string property checks its value in the setter and throws a generic
 * Exception when the value is too long, so an oversized value never reaches the field. A null
 * string passes the check and is stored. The class has no base type and only an empty constructor,
 * so callers create it and then set the properties one at a time.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps ServerSettings table
	/// </summary>
	public class ServerSettingsRow
	{
		#region Members
		
		private string _ssrsUri;
		private bool _ssrsUseBaseIdentity;
		private string _ssrsIdentityUserName;
		private string _ssrsIdentityPassword;
		private int _ssrsTimeoutSec;
		private int _sizeMeasureValues;
		private bool _ssrsEnabled;
		private bool _businessViewEnabled;
		private bool _ssrsUpdate;
		private int _ssrsSnapshotMaxSizeMB;
		private string _ssrsConnectionString;
		private byte [] _customReportHeader;
		private string _customReportHeaderName;
		private string _ssrsEdition;
		private DateTime _lastCheckForUpdates;
		private int _logoAlign;
		private string _scheduleKey;
		
		#endregion
		
		#region Properties
		
		public string SSRSUri
		{
			get { return _ssrsUri; }
			set 
			{
				// value?.Length is null for a null string, and null > 500 is false, so null is
				// accepted. A 500-character string is stored and a 501-character string throws.
				if (value?.Length > 500)
				{
					throw new Exception("SSRSUri length should be less than 500");
				}
				_ssrsUri = value; 
			}
		}

		public bool SSRSUseBaseIdentity
		{
			get { return _ssrsUseBaseIdentity; }
			set { _ssrsUseBaseIdentity = value; }
		}

		public string SSRSIdentityUserName
		{
			get { return _ssrsIdentityUserName; }
			set 
			{
				// The check runs before the assignment, so a 1025-character value throws and the
				// previous name stays in the field.
				if (value?.Length > 1024)
				{
					throw new Exception("SSRSIdentityUserName length should be less than 1024");
				}
				_ssrsIdentityUserName = value; 
			}
		}

		public string SSRSIdentityPassword
		{
			get { return _ssrsIdentityPassword; }
			set 
			{
				if (value?.Length > 1024)
				{
					throw new Exception("SSRSIdentityPassword length should be less than 1024");
				}
				_ssrsIdentityPassword = value; 
			}
		}

		public int SSRSTimeoutSec
		{
			get { return _ssrsTimeoutSec; }
			set { _ssrsTimeoutSec = value; }
		}

		public int SizeMeasureValues
		{
			get { return _sizeMeasureValues; }
			set { _sizeMeasureValues = value; }
		}

		public bool SSRSEnabled
		{
			get { return _ssrsEnabled; }
			set { _ssrsEnabled = value; }
		}

		public bool BusinessViewEnabled
		{
			get { return _businessViewEnabled; }
			set { _businessViewEnabled = value; }
		}

		public bool SSRSUpdate
		{
			get { return _ssrsUpdate; }
			set { _ssrsUpdate = value; }
		}

		public int SSRSSnapshotMaxSizeMB
		{
			get { return _ssrsSnapshotMaxSizeMB; }
			set { _ssrsSnapshotMaxSizeMB = value; }
		}

		public string SSRSConnectionString
		{
			// No length check here, so any string, including null, is stored as given.
			get { return _ssrsConnectionString; }
			set { _ssrsConnectionString = value; }
		}

		public byte[] CustomReportHeader
		{
			get { return _customReportHeader; }
			// Only the array reference is stored; no copy is made and its size is not checked.
			set { _customReportHeader = value; }
		}

		public string CustomReportHeaderName
		{
			get { return _customReportHeaderName; }
			set 
			{
				if (value?.Length > 1024)
				{
					throw new Exception("CustomReportHeaderName length should be less than 1024");
				}
				_customReportHeaderName = value; 
			}
		}

		public string SSRSEdition
		{
			get { return _ssrsEdition; }
			set 
			{
				// The limit is inclusive: exactly 50 characters are kept and 51 throw. ScheduleKey
				// uses the same rule.
				if (value?.Length > 50)
				{
					throw new Exception("SSRSEdition length should be less than 50");
				}
				_ssrsEdition = value; 
			}
		}

		/// <summary>
		/// XmlIgnore makes XmlSerializer skip this property, so after an XML round trip it holds
		/// the default DateTime rather than the value that was set.
		/// </summary>
		[XmlIgnore]
		public DateTime LastCheckForUpdates
		{
			get { return _lastCheckForUpdates; }
			set { _lastCheckForUpdates = value; }
		}

		public int LogoAlign
		{
			get { return _logoAlign; }
			set { _logoAlign = value; }
		}

		public string ScheduleKey
		{
			get { return _scheduleKey; }
			set 
			{
				if (value?.Length > 50)
				{
					throw new Exception("ScheduleKey length should be less than 50");
				}
				_scheduleKey = value; 
			}
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="ServerSettingsRow"/>.
		/// </summary>
		public ServerSettingsRow()
		{
		}
		#endregion
	}
}
