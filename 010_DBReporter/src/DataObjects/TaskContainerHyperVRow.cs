using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps TaskContainerHyperV table
	/// </summary>
	public class TaskContainerHyperVRow:BaseDataObject
	{
		#region Members
		
		/// <summary>
		/// Same layout as TaskContainerBackupRow plus ApiVersion; string setters throw on null.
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
		private string _apiVersion;
		private bool _useCustomCredentials;
		private int _task;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// HyperV server address
		/// </summary>
		public string Server
		{
			get { return _server; }
			set 
			{
				if (value.Length > 255)
				{
					throw new Exception("Server length should be less than 255");
				}
				_server = value; 
			}
		}

		/// <summary>
		/// HyperV server port
		/// </summary>
		public int Port
		{
			get { return _port; }
			set { _port = value; }
		}

		/// <summary>
		/// HyperV server login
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
		/// HyperV server encrypted password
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
		/// HyperV container name to collect data from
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
		/// Id of HyperV container to collect data from
		/// </summary>
		public string RootObjectKey
		{
			get { return _rootObjectKey; }
			set 
			{
				if (value.Length > 300)
				{
					throw new Exception("RootObjectKey length should be less than 300");
				}
				_rootObjectKey = value; 
			}
		}

		/// <summary>
		/// Indicates that HyperV container is deleted
		/// </summary>
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}

		/// <summary>
		/// Date Timestamp, when HyperV container was created
		/// </summary>
		[XmlIgnore]
		public DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

		/// <summary>
		/// Date Timestamp, when HyperV container was modified
		/// </summary>
		[XmlIgnore]
		public DateTime ModificationDate
		{
			get { return _modificationDate; }
			set { _modificationDate = value; }
		}

		/// <summary>
		/// Managed Object Id of HyperV container to collect data from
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
		/// HyperV container type
		/// </summary>
		public int RootType
		{
			get { return _rootType; }
			set { _rootType = value; }
		}

		/// <summary>
		/// AvailApiVersion
		/// </summary>
		public string ApiVersion
		{
			get { return _apiVersion; }
			set 
			{
				// Up to 50 characters is accepted; null throws.
				if (value.Length > 50)
				{
					throw new Exception("ApiVersion length should be less than 50");
				}
				_apiVersion = value; 
			}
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
		/// Creates empty instance of <see cref="TaskContainerHyperVRow"/>.
		/// </summary>
		public TaskContainerHyperVRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="TaskContainerHyperVRow"/>.
		/// </summary>
		public TaskContainerHyperVRow(int _id, string _server, int _port, string _login, string _password, bool _useSSL, string _rootObjectName, string _rootObjectKey, bool _isDeleted, DateTime _createdDate, DateTime _modificationDate, string _rootObjectMoRef, int _rootType, string _apiVersion, bool _useCustomCredentials, int _task)
		{
			// Assigned through the setters, so a null or too-long string argument makes the
			// constructor throw partway through.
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
			ApiVersion = _apiVersion;
			UseCustomCredentials = _useCustomCredentials;
			Task = _task;
		}
		
		#endregion
	}
}
