using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps TaskContainerBackup table
	/// </summary>
	public class TaskContainerBackupRow:BaseDataObject
	{
		#region Members
		
		/// <summary>
		/// Same layout as TaskContainerRow without the proxy fields; string setters likewise throw
		/// on null.
		/// </summary>
		private string _server;
		private int _port;
		private string _login;
		private string _password;
		private bool _useSSL;
		private string _rootObjectName;
		private string _rootObjectKey;
		private bool _isDeleted;
		private DateTime _createdDate;
		private DateTime _modificationDate;
		private string _rootObjectMoRef;
		private int _rootType;
		private bool _useCustomCredentials;
		private int _task;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Backup server address
		/// </summary>
		public string Server
		{
			get { return _server; }
			set 
			{
				// Exactly 255 characters is accepted; longer values throw and leave the previous
				// server in place.
				if (value.Length > 255)
				{
					throw new Exception("Server length should be less than 255");
				}
				_server = value; 
			}
		}

		/// <summary>
		/// Backup server port
		/// </summary>
		public int Port
		{
			get { return _port; }
			set { _port = value; }
		}

		/// <summary>
		/// Backup server login
		/// </summary>
		public string Login
		{
			get { return _login; }
			set 
			{
				if (value.Length > 128)
				{
					throw new Exception("Login length should be less than 128");
				}
				_login = value; 
			}
		}

		/// <summary>
		/// Backup server encrypted password
		/// </summary>
		public string Password
		{
			get { return _password; }
			set 
			{
				// Up to 400 characters is accepted, against 128 for Login.
				if (value.Length > 400)
				{
					throw new Exception("Password length should be less than 400");
				}
				_password = value; 
			}
		}

		/// <summary>
		/// Indicates that data is collected via SSL
		/// </summary>
		public bool UseSSL
		{
			get { return _useSSL; }
			set { _useSSL = value; }
		}

		/// <summary>
		/// Backup container name to collect data from
		/// </summary>
		public string RootObjectName
		{
			get { return _rootObjectName; }
			set 
			{
				if (value.Length > 255)
				{
					throw new Exception("RootObjectName length should be less than 255");
				}
				_rootObjectName = value; 
			}
		}

		/// <summary>
		/// Id of Backup container to collect data from
		/// </summary>
		public string RootObjectKey
		{
			get { return _rootObjectKey; }
			set 
			{
				// Key and MoRef allow 300 characters each; the name allows 255.
				if (value.Length > 300)
				{
					throw new Exception("RootObjectKey length should be less than 300");
				}
				_rootObjectKey = value; 
			}
		}

		/// <summary>
		/// Indicates that Backup container is deleted
		/// </summary>
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}

		/// <summary>
		/// Date Timestamp, when backup container was created
		/// </summary>
		[XmlIgnore]
		public DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

		/// <summary>
		/// Date Timestamp, when backup container was modified
		/// </summary>
		[XmlIgnore]
		public DateTime ModificationDate
		{
			get { return _modificationDate; }
			set { _modificationDate = value; }
		}

		/// <summary>
		/// Managed Object Id of backup container to collect data from
		/// </summary>
		public string RootObjectMoRef
		{
			get { return _rootObjectMoRef; }
			set 
			{
				if (value.Length > 300)
				{
					throw new Exception("RootObjectMoRef length should be less than 300");
				}
				_rootObjectMoRef = value; 
			}
		}

		/// <summary>
		/// Backup container type
		/// </summary>
		public int RootType
		{
			// RootType is stored as given with no range check.
			get { return _rootType; }
			set { _rootType = value; }
		}

		/// <summary>
		/// Indicates that login and password used may differ from login and password of monotoring service
		/// </summary>
		public bool UseCustomCredentials
		{
			get { return _useCustomCredentials; }
			set { _useCustomCredentials = value; }
		}

		/// <summary>
		/// Id of job - processing task
		/// </summary>
		public int Task
		{
			get { return _task; }
			set { _task = value; }
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="TaskContainerBackupRow"/>.
		/// </summary>
		public TaskContainerBackupRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="TaskContainerBackupRow"/>.
		/// </summary>
		public TaskContainerBackupRow(int _id, string _server, int _port, string _login, string _password, bool _useSSL, string _rootObjectName, string _rootObjectKey, bool _isDeleted, DateTime _createdDate, DateTime _modificationDate, string _rootObjectMoRef, int _rootType, bool _useCustomCredentials, int _task)
		{
			// Assigned through the setters, so length limits and null checks apply during
			// construction as well.
			ID = _id;
			Server = _server;
			Port = _port;
			Login = _login;
			Password = _password;
			UseSSL = _useSSL;
			RootObjectName = _rootObjectName;
			RootObjectKey = _rootObjectKey;
			IsDeleted = _isDeleted;
			CreatedDate = _createdDate;
			ModificationDate = _modificationDate;
			RootObjectMoRef = _rootObjectMoRef;
			RootType = _rootType;
			UseCustomCredentials = _useCustomCredentials;
			Task = _task;
		}
		
		#endregion
	}
}
