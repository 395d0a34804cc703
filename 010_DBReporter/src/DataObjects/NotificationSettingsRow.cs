/*
 * Stores the notification switches for one settings record: a master flag and one flag for each
 * outcome (failure, warning, success). The class only stores the flags; nothing here makes the
 * outcome flags depend on NotificationIsOn.
 */
namespace DBReporter.DataObjects
{
	using System.Xml.Serialization;

	public class NotificationSettingsRow: BaseDataObject
	{
		private bool _notificationIsOn;
		private bool _onFailure;
		private bool _onWarning;
		private bool _onSuccess;

		

		public bool NotificationIsOn
		{
			get { return _notificationIsOn; }
			set { _notificationIsOn = value; }
		}
		
		public bool OnFailure
		{
			get { return _onFailure; }
			set { _onFailure = value; }
		}
		
		public bool OnWarning
		{
			get { return _onWarning; }
			set { _onWarning = value; }
		}
		
		public bool OnSuccess
		{
			get { return _onSuccess; }
			set { _onSuccess = value; }
		}
		/// <summary>
		/// No validation runs here; with this constructor all four flags start as false.
		/// </summary>
		public NotificationSettingsRow()
			: base()
		{
			
		}
		public NotificationSettingsRow(int _id, bool _notificationIsOn, bool _onFailure, bool _onWarning, bool _onSuccess)
			: base()
		{
			this.ID = _id;
			this.NotificationIsOn = _notificationIsOn;
			this.OnFailure = _onFailure;
			this.OnWarning = _onWarning;
			this.OnSuccess = _onSuccess;
		}


	}
}
