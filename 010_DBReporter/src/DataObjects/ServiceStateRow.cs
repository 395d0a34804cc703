/*
 * Holds one row of service state on top of BaseDataObject, and the filled-in constructor sets the
 * ID inherited from that base. Each string setter checks a maximum length and throws a generic
 * Exception when the value exceeds it. These setters read value.Length directly, so a null string
 * raises NullReferenceException instead of being stored.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps ServiceState table
	/// </summary>
	public class ServiceStateRow:BaseDataObject
	{
		#region Members
		
		private DateTime _lastUpdate;
		private int _waitThreshold;
		private string _displayName;
		private string _version;
		private string _logPath;
		private string _machineName;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Excluded from XML serialization, so this value is not written out and stays at its
		/// default after deserialization.
		/// </summary>
		[XmlIgnore]
		public DateTime LastUpdate
		{
			get { return _lastUpdate; }
			set { _lastUpdate = value; }
		}

		public int WaitThreshold
		{
			get { return _waitThreshold; }
			set { _waitThreshold = value; }
		}

		public string DisplayName
		{
			get { return _displayName; }
			set 
			{
				if (value.Length > 50)
				{
					throw new Exception("DisplayName length should be less than 50");
				}
				_displayName = value; 
			}
		}

		public string Version
		{
			get { return _version; }
			set 
			{
				if (value.Length > 50)
				{
					throw new Exception("Version length should be less than 50");
				}
				_version = value; 
			}
		}

		public string LogPath
		{
			get { return _logPath; }
			set 
			{
				// The limit is inclusive: a 255-character path is kept and a 256-character path
				// throws.
				if (value.Length > 255)
				{
					throw new Exception("LogPath length should be less than 255");
				}
				_logPath = value; 
			}
		}

		public string MachineName
		{
			get { return _machineName; }
			set 
			{
				if (value.Length > 100)
				{
					throw new Exception("MachineName length should be less than 100");
				}
				_machineName = value; 
			}
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="ServiceStateRow"/>.
		/// </summary>
		public ServiceStateRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="ServiceStateRow"/>.
		/// </summary>
		public ServiceStateRow(int _id, DateTime _lastUpdate, int _waitThreshold, string _displayName, string _version, string _logPath, string _machineName)
		{
			// Each argument goes through its property setter, so the length checks apply here too.
			// A bad string throws part-way through, after the earlier properties are already set,
			// and no object is returned.
			ID = _id;
			LastUpdate = _lastUpdate;
			WaitThreshold = _waitThreshold;
			DisplayName = _displayName;
			Version = _version;
			LogPath = _logPath;
			MachineName = _machineName;
		}
		
		#endregion
	}
}
