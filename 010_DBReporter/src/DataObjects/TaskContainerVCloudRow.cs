using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps TaskContainerVCloud table
	/// </summary>
	public class TaskContainerVCloudRow:BaseDataObject
	{
		#region Members
		
		/// <summary>
		/// This row has no port, SSL or root-object fields; its string setters throw on null like
		/// the other container rows.
		/// </summary>
		private string _server;
		private string _login;
		private string _password;
		private bool _isDeleted;
		private DateTime _createdDate;
		private DateTime _modificationDate;
		private bool _useCustomCredentials;
		private int _task;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// vCloud director server address
		/// </summary>
		public string Server
		{
			get { return _server; }
			set 
			{
				// Exactly 255 characters is accepted; longer values throw.
				if (value.Length > 255)
				{
					throw new Exception("Server length should be less than 255");
				}
				_server = value; 
			}
		}

		/// <summary>
		/// vCloud director server login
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
		/// vCloud director server encrypted password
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
		/// Indicates that vCloud director container is deleted
		/// </summary>
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}

		/// <summary>
		/// Date Timestamp, when vCloud director container was created
		/// </summary>
		[XmlIgnore]
		public DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

		/// <summary>
		/// Date Timestamp, when vCloud director container was modified
		/// </summary>
		[XmlIgnore]
		public DateTime ModificationDate
		{
			get { return _modificationDate; }
			set { _modificationDate = value; }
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
		/// Creates empty instance of <see cref="TaskContainerVCloudRow"/>.
		/// </summary>
		public TaskContainerVCloudRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="TaskContainerVCloudRow"/>.
		/// </summary>
		public TaskContainerVCloudRow(int _id, string _server, string _login, string _password, bool _isDeleted, DateTime _createdDate, DateTime _modificationDate, bool _useCustomCredentials, int _task)
		{
			// Assigned through the setters, so the length limits and null failures of Server,
			// Login and Password apply here.
			ID = _id;
			Server = _server;
			Login = _login;
			Password = _password;
			IsDeleted = _isDeleted;
			CreatedDate = _createdDate;
			ModificationDate = _modificationDate;
			UseCustomCredentials = _useCustomCredentials;
			Task = _task;
		}
		
		#endregion
	}
}
