using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps TaskContainer table
	/// </summary>
	public class TaskContainerRow:BaseDataObject
	{
		#region Members
		
		/// <summary>
		/// Every string setter in this row reads Length without a null check, so null throws;
		/// callers that have no value must pass an empty string.
		/// </summary>
		private string _server;
		private int _port;
		private string _login;
		private string _password;
		private string _proxyAddress;
		private int _proxyPort;
		private bool _useSSL;
		private string _proxyLogin;
		private string _proxyPassword;
		private byte _proxyType;
		private bool _isRoot;
		private string _rootObjectName;
		private string _rootObjectKey;
		private bool _isDeleted;
		private DateTime _createdDate;
		private DateTime _modificationDate;
		private string _rootObjectMoRef;
		private bool _isVirtualCenter;
		private string _apiVersion;
		private bool _useCustomCredentials;
		private int _task;
		private string _instanceUuid;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// vCenter server address
		/// </summary>
		public string Server
		{
			get { return _server; }
			set 
			{
				// 255 characters is the longest accepted server address; exactly 255 passes.
				if (value.Length > 255)
				{
					throw new Exception("Server length should be less than 255");
				}
				_server = value; 
			}
		}

		/// <summary>
		/// vCenter server port
		/// </summary>
		public int Port
		{
			get { return _port; }
			set { _port = value; }
		}

		/// <summary>
		/// vCenter server login
		/// </summary>
		public string Login
		{
			get { return _login; }
			set 
			{
				// Login and ProxyLogin allow 128 characters each.
				if (value.Length > 128)
				{
					throw new Exception("Login length should be less than 128");
				}
				_login = value; 
			}
		}

		/// <summary>
		/// vCenter server encrypted password
		/// </summary>
		public string Password
		{
			get { return _password; }
			set 
			{
				// Password and ProxyPassword allow 400 characters, which is more room than the 128
				// allowed for logins.
				if (value.Length > 400)
				{
					throw new Exception("Password length should be less than 400");
				}
				_password = value; 
			}
		}

		/// <summary>
		/// Proxy server address
		/// </summary>
		public string ProxyAddress
		{
			get { return _proxyAddress; }
			set 
			{
				// Proxy fields go through the same null-failing checks even when no proxy is used,
				// so they must hold empty strings rather than null.
				if (value.Length > 255)
				{
					throw new Exception("ProxyAddress length should be less than 255");
				}
				_proxyAddress = value; 
			}
		}

		/// <summary>
		/// Proxy server port
		/// </summary>
		public int ProxyPort
		{
			// ProxyPort and Port are plain ints with no range check, so 0 or negative values are
			// stored as given.
			get { return _proxyPort; }
			set { _proxyPort = value; }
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
		/// Proxy authentication login
		/// </summary>
		public string ProxyLogin
		{
			get { return _proxyLogin; }
			set 
			{
				if (value.Length > 128)
				{
					throw new Exception("ProxyLogin length should be less than 128");
				}
				_proxyLogin = value; 
			}
		}

		/// <summary>
		/// Encrypted proxy server password
		/// </summary>
		public string ProxyPassword
		{
			get { return _proxyPassword; }
			set 
			{
				if (value.Length > 400)
				{
					throw new Exception("ProxyPassword length should be less than 400");
				}
				_proxyPassword = value; 
			}
		}

		/// <summary>
		/// Type of the authentication on the proxy server
		/// </summary>
		public byte ProxyType
		{
			get { return _proxyType; }
			set { _proxyType = value; }
		}

		/// <summary>
		/// Indicates that vCenter container to collect data from is root container 
		/// </summary>
		public bool IsRoot
		{
			get { return _isRoot; }
			set { _isRoot = value; }
		}

		/// <summary>
		/// vCenter container name to collect data from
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
		/// Id of vCenter container to collect data from
		/// </summary>
		public string RootObjectKey
		{
			get { return _rootObjectKey; }
			set 
			{
				// RootObjectKey and RootObjectMoRef allow 300 characters, while RootObjectName
				// allows 255.
				if (value.Length > 300)
				{
					throw new Exception("RootObjectKey length should be less than 300");
				}
				_rootObjectKey = value; 
			}
		}

		/// <summary>
		/// Indicates that vCenter container is deleted
		/// </summary>
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}

		/// <summary>
		/// Date Timestamp, when vCenter container was created
		/// </summary>
		[XmlIgnore]
		public DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

		/// <summary>
		/// Date Timestamp, when vCenter container was modified
		/// </summary>
		[XmlIgnore]
		public DateTime ModificationDate
		{
			get { return _modificationDate; }
			set { _modificationDate = value; }
		}

		/// <summary>
		/// Managed Object Id of vCenter container to collect data from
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
		/// Indicates that vCenter container to collect data from containes virtual datacenter
		/// </summary>
		public bool IsVirtualCenter
		{
			get { return _isVirtualCenter; }
			set { _isVirtualCenter = value; }
		}

		/// <summary>
		/// AvailApiVersion
		/// </summary>
		public string ApiVersion
		{
			get { return _apiVersion; }
			set 
			{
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

		/// <summary>
		/// Instance UUID of VC
		/// </summary>
		public string InstanceUuid
		{
			get { return _instanceUuid; }
			set 
			{
				// At most 38 characters is accepted.
				if (value.Length > 38)
				{
					throw new Exception("InstanceUuid length should be less than 38");
				}
				_instanceUuid = value; 
			}
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="TaskContainerRow"/>.
		/// </summary>
		public TaskContainerRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="TaskContainerRow"/>.
		/// </summary>
		public TaskContainerRow(int _id, string _server, int _port, string _login, string _password, string _proxyAddress, int _proxyPort, bool _useSSL, string _proxyLogin, string _proxyPassword, byte _proxyType, bool _isRoot, string _rootObjectName, string _rootObjectKey, bool _isDeleted, DateTime _createdDate, DateTime _modificationDate, string _rootObjectMoRef, bool _isVirtualCenter, string _apiVersion, bool _useCustomCredentials, int _task, string _instanceUuid)
		{
			// Assigned through the setters in order, so the first string argument that is null or
			// too long throws and leaves later properties unset.
			ID = _id;
			Server = _server;
			Port = _port;
			Login = _login;
			Password = _password;
			ProxyAddress = _proxyAddress;
			ProxyPort = _proxyPort;
			UseSSL = _useSSL;
			ProxyLogin = _proxyLogin;
			ProxyPassword = _proxyPassword;
			ProxyType = _proxyType;
			IsRoot = _isRoot;
			RootObjectName = _rootObjectName;
			RootObjectKey = _rootObjectKey;
			IsDeleted = _isDeleted;
			CreatedDate = _createdDate;
			ModificationDate = _modificationDate;
			RootObjectMoRef = _rootObjectMoRef;
			IsVirtualCenter = _isVirtualCenter;
			ApiVersion = _apiVersion;
			UseCustomCredentials = _useCustomCredentials;
			Task = _task;
			InstanceUuid = _instanceUuid;
		}
		
		#endregion
	}
}
