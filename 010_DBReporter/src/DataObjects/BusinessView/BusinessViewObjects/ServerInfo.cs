/*
 * Records one server's scheduling and last-run details: its name, an IsVC flag, the last run time
 * and status, and scheduling type and info strings. LastRunDate is not marked XmlIgnore, unlike
 * the DateTime values in the database rows, so it is part of serialized output. An instance from
 * the parameterless constructor carries DateTime.MinValue there.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{
	[Serializable] 
	[XmlInclude(typeof(DBReporter.DataObjects.BusinessView.BusinessViewObjects.ServerInfo))] 
	[SoapInclude(typeof(DBReporter.DataObjects.BusinessView.BusinessViewObjects.ServerInfo))] 
	public class ServerInfo
	{
		private string name;
		private bool isVC;
		private DateTime lastRunDate;
		private string lastRunStatus;
		private string schedulingType;
		private string schedulingInfo;

		public string Name
		{
			set {name = value;}
			get {return name;}									
		}

		public bool IsVC
		{
			set {isVC = value;}
			get {return isVC;}									
		}
		
		public DateTime LastRunDate
		{
			set {lastRunDate = value;}
			get {return lastRunDate;}									
		}
		public string LastRunStatus
		{
			set {lastRunStatus = value;}
			get {return lastRunStatus;}									
		}
		public string SchedulingType
		{
			set {schedulingType = value;}
			get {return schedulingType;}									
		}
		public string SchedulingInfo
		{
			set {schedulingInfo = value;}
			get {return schedulingInfo;}									
		}
		
		/// <summary>
		/// A parameterless constructor is declared for serialization.
		/// </summary>
		public ServerInfo()
		{
		}

		/// <summary>
		/// Creates the server info with all its details.
		/// </summary>
		public ServerInfo(string i_Name,bool i_IsVC, DateTime i_LastRunDate, string i_LastRunStatus, string i_SchedulingType, string i_SchedulingInfo)
		{
			// Values are stored as passed, in parameter order. None are checked, so a null name or
			// status is kept.
			this.Name=i_Name;
			this.IsVC=i_IsVC;
			this.LastRunDate=i_LastRunDate;
			this.LastRunStatus=i_LastRunStatus;
			this.SchedulingType=i_SchedulingType;
			this.SchedulingInfo=i_SchedulingInfo;
		}
	}
}
